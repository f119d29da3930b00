/*
 * Drives the claim-info step of a new claim, which takes one of two paths chosen in OnNavigatedTo
 * from the claim passed in as "NewClaim". On the regular path the user types an amount and a
 * story, and Continue copies them onto the claim. On the quick-pay path it loads the pet's
 * wellness options, groups them by WellnessGroupName and lets the user add services through a
 * popup. The popup reports additions and removals back through MessagingCenter, and the handlers
 * keep Claim.WellnessOptions and BenefitTotal in step. Both paths end by navigating to
 * "Claim_Upload" with the same claim object.
 */
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;

using Rg.Plugins.Popup.Services;

using Sandpiper.Analytics;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using Sandpiper.Services;
using Sandpiper.Views.Popups;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

using Xamarin.Forms;

namespace Sandpiper.ViewModels
{
    public class Claim_ClaimInfoViewModel : BindableBase, INavigationAware, INavigatedAware
    {
        private readonly IPortalServiceClient _serviceClient;
        private readonly INavigationService _navigationService;
        private readonly IPageDialogService _dialogService;

        #region Properties

        private string _title;
        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        /// <summary>
        /// Holds the amount exactly as typed; OnContinueAsync parses it as currency only when
        /// leaving the page on the regular path.
        /// </summary>
        private string _totalAmount;
        public string TotalAmount
        {
            get { return _totalAmount; }
            set { SetProperty(ref _totalAmount, value); }
        }

        /// <summary>
        /// Running sum of AmountSubmitted over Claim.WellnessOptions, kept by the add and remove
        /// handlers; OnNavigatedTo treats a value of zero or less as "nothing added yet" and
        /// reloads the options.
        /// </summary>
        private double _benefitTotal;
        public double BenefitTotal
        {
            get { return _benefitTotal; }
            set { SetProperty(ref _benefitTotal, value); }
        }

        private string _storyOfOccurence;
        public string StoryOfOccurence
        {
            get { return _storyOfOccurence; }
            set { SetProperty(ref _storyOfOccurence, value); }
        }

        /// <summary>
        /// Busy flag: set at the start of OnNavigatedTo and cleared on every exit path, including
        /// the end of GroupBenefits after the asynchronous load.
        /// </summary>
        private bool _activity;
        public bool Activity
        {
            get { return _activity; }
            set { SetProperty(ref _activity, value); }
        }

        private bool _hasUsedBenefits;
        public bool HasUsedBenefits
        {
            get { return _hasUsedBenefits; }
            set { SetProperty(ref _hasUsedBenefits, value); }
        }

        /// <summary>
        /// RegularInfo and QuickPayInfo are always set as an opposite pair in OnNavigatedTo, and
        /// they select which inputs CanContinue and OnContinueAsync use.
        /// </summary>
        private bool _regularInfo;
        public bool RegularInfo
        {
            get { return _regularInfo; }
            set { SetProperty(ref _regularInfo, value); }
        }

        /// <summary>
        /// Set by OnEditorUnFocused when the story is shorter than ten characters or equals "see
        /// attached" in any letter case; it blocks Continue on the regular path.
        /// </summary>
        private bool _notDetailedEnough;
        public bool NotDetailedEnough
        {
            get { return _notDetailedEnough; }
            set { SetProperty(ref _notDetailedEnough, value); }
        }

        private bool _quickPayInfo;
        public bool QuickPayInfo
        {
            get { return _quickPayInfo; }
            set { SetProperty(ref _quickPayInfo, value); }
        }

        private bool _benefitAdded;
        public bool BenefitAdded
        {
            get { return _benefitAdded; }
            set { SetProperty(ref _benefitAdded, value); }
        }

        private BrarafenContractsPortalModelNewClaim _claim;
        public BrarafenContractsPortalModelNewClaim Claim
        {
            get { return _claim; }
            set { SetProperty(ref _claim, value); }
        }

        private ObservableCollection<SelectBenefitViewModel> _quickPayWellnessOptions;
        public ObservableCollection<SelectBenefitViewModel> QuickPayWellnessOptions
        {
            get { return _quickPayWellnessOptions; }
            set { SetProperty(ref _quickPayWellnessOptions, value); }
        }

        private ObservableCollection<SelreTiaClientClaimAutomationWellnessOptions> _benefits;
        public ObservableCollection<SelreTiaClientClaimAutomationWellnessOptions> Benefits
        {
            get => _benefits;
            set
            {
                SetProperty(ref _benefits, value);
                RaisePropertyChanged(nameof(Benefits));
            }
        }

        private ObservableCollection<SelreTiaClientClaimAutomationUsedWellnessOptions> _usedBenefits;
        public ObservableCollection<SelreTiaClientClaimAutomationUsedWellnessOptions> UsedBenefits
        {
            get => _usedBenefits;
            set
            {
                SetProperty(ref _usedBenefits, value);
                RaisePropertyChanged(nameof(UsedBenefits));
            }
        }

        /// <summary>
        /// One group of quick-pay wellness options that share a WellnessGroupName, built by
        /// GroupBenefits and passed to the add popup. Its display fields are written by the add and
        /// remove handlers.
        /// </summary>
        public class SelectBenefitViewModel : BindableBase
        {
            public SelectBenefitViewModel()
            {
                Benefits = new ObservableCollection<SelreTiaClientClaimAutomationWellnessOptions>();
            }
            public ObservableCollection<SelreTiaClientClaimAutomationWellnessOptions> Benefits { get; set; }

            private bool _added;
            public bool Added
            {
                get => _added;
                set
                {
                    SetProperty(ref _added, value);
                    RaisePropertyChanged(nameof(Added));
                }
            }

            private bool _notAdded;
            public bool NotAdded
            {
                get => _notAdded;
                set
                {
                    SetProperty(ref _notAdded, value);
                    RaisePropertyChanged(nameof(NotAdded));
                }
            }

            private bool _ableToBeAdded;
            public bool AbleToBeAdded
            {
                get => _ableToBeAdded;
                set
                {
                    SetProperty(ref _ableToBeAdded, value);
                    RaisePropertyChanged(nameof(AbleToBeAdded));
                }
            }

            private string _amountSubmitted;
            public string AmountSubmitted
            {
                get => _amountSubmitted;
                set
                {
                    SetProperty(ref _amountSubmitted, value);
                    RaisePropertyChanged(nameof(AmountSubmitted));
                }
            }

            private string _amountSubmittedService1;
            public string AmountSubmittedService1
            {
                get => _amountSubmittedService1;
                set
                {
                    SetProperty(ref _amountSubmittedService1, value);
                    RaisePropertyChanged(nameof(AmountSubmittedService1));
                }
            }

            private string _amountSubmittedService2;
            public string AmountSubmittedService2
            {
                get => _amountSubmittedService2;
                set
                {
                    SetProperty(ref _amountSubmittedService2, value);
                    RaisePropertyChanged(nameof(AmountSubmittedService2));
                }
            }

            private string _wellnessGroupName;
            public string WellnessGroupName
            {
                get => _wellnessGroupName;
                set
                {
                    SetProperty(ref _wellnessGroupName, value);
                    RaisePropertyChanged(nameof(WellnessGroupName));
                }
            }

            /// <summary>
            /// Copied from the first option placed in the group, not summed over the group.
            /// </summary>
            private double _benefitRemaining;
            public double BenefitRemaining
            {
                get => _benefitRemaining;
                set
                {
                    SetProperty(ref _benefitRemaining, value);
                    RaisePropertyChanged(nameof(BenefitRemaining));
                }
            }

            private string _otherNames;
            public string OtherNames
            {
                get => _otherNames;
                set
                {
                    SetProperty(ref _otherNames, value);
                    RaisePropertyChanged(nameof(OtherNames));
                }
            }
        }

        private SelectBenefitViewModel _selectedService;
        /// <summary>
        /// Group the user tapped. The MessagingCenter handlers write to whatever group is selected
        /// when the popup's message arrives.
        /// </summary>
        public SelectBenefitViewModel SelectedService
        {
            get => _selectedService;
            set => SetProperty(ref _selectedService, value);
        }

        #endregion

        #region Delegate Properties

        /// <summary>
        /// Each read of these command properties builds a new DelegateCommand, so the view binds to
        /// the instance it got when it read the property.
        /// </summary>
        public DelegateCommand ServiceSelectedCommand => new DelegateCommand(OnServiceSelected);

        public DelegateCommand UsedBenefitCommand => new DelegateCommand(OnUsedBenefitCommandAsync);

        /// <summary>
        /// Opens a popup listing the used-benefit entries gathered by GetQuickPayOptions, pushed
        /// without animation.
        /// </summary>
        private async void OnUsedBenefitCommandAsync()
        {
            var page = new PopupUsedQuickPayServicesPage(UsedBenefits);
            await PopupNavigation.Instance.PushAsync(page, false);
        }

        /// <summary>
        /// ObservesProperty raises CanExecuteChanged whenever one of the four listed properties
        /// changes, so the button re-checks CanContinue as the user types or adds a service.
        /// </summary>
        public DelegateCommand ContinueCommand => new DelegateCommand(OnContinueAsync, CanContinue).
            ObservesProperty(() => StoryOfOccurence).
            ObservesProperty(() => TotalAmount).
            ObservesProperty(() => BenefitAdded).
            ObservesProperty(() => NotDetailedEnough);

        /// <summary>
        /// On the quick-pay path only BenefitAdded counts. On the regular path the amount must be
        /// non-empty, the story non-null and NotDetailedEnough false. For example, amount "120",
        /// story "Vomiting since Monday" and NotDetailedEnough false allows Continue.
        /// </summary>
        private bool CanContinue()
        {
            if (QuickPayInfo)
                return BenefitAdded;

            return TotalAmount != null && StoryOfOccurence != null && TotalAmount.Length > 0 && !NotDetailedEnough;
        }

        private async void OnContinueAsync()
        {
            /* Calculate claim automation variables here and pass along to the next page */
            if (RegularInfo)
            {
                // Parsed with the current culture and currency style, so a symbol and group
                // separators are accepted. Text that does not parse keeps the user on this page.
                if (!double.TryParse(TotalAmount, NumberStyles.Currency, CultureInfo.CurrentCulture, out double total))
                    return;
                // Only the regular path writes these fields; on the quick-pay path the claim
                // already carries its WellnessOptions from the add and remove handlers.
                Claim.AmountClaimed = total;
                Claim.StoryOfOccurence = StoryOfOccurence;
            }

            var parameters = new NavigationParameters
            {
                { "NewClaim", Claim },
            };
            await _navigationService.NavigateAsync("Claim_Upload", parameters);
        }

        public DelegateCommand EditorUnFocusedCommand => new DelegateCommand(OnEditorUnFocused);

        void OnEditorUnFocused()
        {
            // A null story counts as length 0, so the || short-circuits before ToLower is reached.
            // "Sick" gives true because it is shorter than ten characters, and "See Attached"
            // gives true through the case-insensitive match.
            NotDetailedEnough = (StoryOfOccurence ?? string.Empty).Length < 10 || StoryOfOccurence.ToLower() == "see attached";
        }
        #endregion

        public Claim_ClaimInfoViewModel(IPortalServiceClient serviceClient, INavigationService navigationService, IPageDialogService dialogService)
        {
            _serviceClient = serviceClient;
            _dialogService = dialogService;

            _navigationService = navigationService;
        }

        /// <summary>
        /// Keeps every WellnessOptions entry whose ServiceSubcodeId is not in the removed list and
        /// sums the AmountSubmitted of the rest. For example, entries id 1 = 50 and id 2 = 30 with
        /// [2] removed leave id 1 and lower BenefitTotal by 30. Each entry must have
        /// ServiceSubcodeId and AmountSubmitted set, or .Value throws.
        /// </summary>
        void OnQuickPayServiceRemovedAsync(PopupAddQuickPayServicePage sender, List<int> removedServiceSubcodeIds)
        {
            var updatedQuickPayOptions = new List<SelreTiaClientClaimAutomationWellnessDetails>();
            double decreaseBenefitTotal = 0;
            foreach (var item in Claim.WellnessOptions)
            {
                if (!removedServiceSubcodeIds.Contains(item.ServiceSubcodeId.Value))
                {
                    updatedQuickPayOptions.Add(item);
                }
                else
                {
                    decreaseBenefitTotal += item.AmountSubmitted.Value;
                }
            }
            Claim.WellnessOptions = updatedQuickPayOptions;

            // Resets the selected group to its not-added display; BenefitAdded then stays true
            // only while some other service remains on the claim.
            SelectedService.Added = false;
            SelectedService.NotAdded = true;
            SelectedService.AmountSubmitted = "";
            BenefitTotal -= decreaseBenefitTotal;

            BenefitAdded = Claim.WellnessOptions.Any();
        }

        /// <summary>
        /// Replaces any existing entries that share a ServiceSubcodeId with the incoming list, then
        /// appends the incoming items. Re-adding the same services does not duplicate them, and the
        /// replaced entries' amounts are subtracted from BenefitTotal.
        /// </summary>
        void OnQuickPayServiceAddedAsync(PopupAddQuickPayServicePage sender, List<SelreTiaClientClaimAutomationWellnessDetails> addedOptions)
        {
            // Example: the claim holds id 1 = 40 and BenefitTotal is 40; adding [id 1 = 60, id 3 =
            // 20] drops the old id 1, so the total becomes 0. Both new items are then appended,
            // increaseBenefitTotal is 80, and the total ends at 80. AmountSubmitted shows 80,
            // Service1 shows 60 and Service2 shows 20, all as currency in the current culture.
            var updatedQuickPayOptions = new List<SelreTiaClientClaimAutomationWellnessDetails>();
            foreach (var option in Claim.WellnessOptions)
            {
                if (addedOptions.FirstOrDefault(o => o.ServiceSubcodeId.Value == option.ServiceSubcodeId.Value) == null)
                {
                    updatedQuickPayOptions.Add(option);
                }
                else
                {
                    BenefitTotal -= option.AmountSubmitted.Value;
                }
            }

            Claim.WellnessOptions = updatedQuickPayOptions;
            double increaseBenefitTotal = 0;

            foreach (var item in addedOptions)
            {
                Claim.WellnessOptions.Add(item);
                increaseBenefitTotal += item.AmountSubmitted.Value;
            }

            SelectedService.Added = true;
            SelectedService.NotAdded = false;
            SelectedService.AmountSubmitted = increaseBenefitTotal.ToString("C");
            // Expects at least one added option; First throws on an empty list. Service2 is taken
            // from the last item only when there are two or more.
            SelectedService.AmountSubmittedService1 = addedOptions.First().AmountSubmitted.Value.ToString("C");
            if (addedOptions.Count > 1)
            {
                SelectedService.AmountSubmittedService2 = addedOptions.Last().AmountSubmitted.Value.ToString("C");
            }
            BenefitTotal += increaseBenefitTotal;

            BenefitAdded = true;
        }

        public async void OnServiceSelected()
        {
            // If any option in the tapped group has less than 1 remaining, the popup is not
            // opened.
            bool noBenefitsRemaining = SelectedService.Benefits.Any(x => x.BenefitRemaining < 1);

            if (noBenefitsRemaining) return;

            var page = new PopupAddQuickPayServicePage(SelectedService);
            await PopupNavigation.Instance.PushAsync(page, false);
        }

        /// <summary>
        /// Drops both popup subscriptions so this view model gets no add or remove messages while
        /// another page is shown; OnNavigatedTo subscribes again on the quick-pay path.
        /// </summary>
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            MessagingCenter.Unsubscribe<PopupAddQuickPayServicePage, List<SelreTiaClientClaimAutomationWellnessDetails>>(this, "QuickPayServiceAdded");
            MessagingCenter.Unsubscribe<PopupAddQuickPayServicePage, List<int>>(this, "QuickPayServiceRemoved");
        }

        public  void OnNavigatedTo(INavigationParameters parameters)
        {
            Activity = true;
            try
            {
                Title = "CLAIM INFO";

                GASConnect.Track_App_Page("ClaimInfo");

                // With no "NewClaim" parameter, for example when coming back from a later page,
                // Claim and both mode flags keep their earlier values.
                if (parameters.ContainsKey("NewClaim"))
                {
                    Claim = (BrarafenContractsPortalModelNewClaim)parameters["NewClaim"];
                    // Quick pay needs a claim that is neither illness nor accident nor microchip,
                    // has a vet other than -1, has Version 3 or higher, has wellness, and has a
                    // species other than 3. Any failing condition selects the regular path.
                    // IsIllness and IsAccident must have values, or .Value throws into the catch
                    // below.
                    if (!Claim.IsIllness.Value && !Claim.IsAccident.Value &&
                        !Claim.Microchip && Claim.VetId != -1 &&
                        Claim.Version >= 3 && Claim.HasWellness && Claim.PetInfo.SpeciesId != 3)
                    {
                        RegularInfo = false;
                        QuickPayInfo = true;
                        Claim.EligibleForQuickPay = true;
                    }
                    else
                    {
                        RegularInfo = true;
                        QuickPayInfo = false;
                        Claim.EligibleForQuickPay = false;
                    }
                }

                if (QuickPayInfo)
                {
                    MessagingCenter.Subscribe<PopupAddQuickPayServicePage, List<SelreTiaClientClaimAutomationWellnessDetails>>(this, "QuickPayServiceAdded", OnQuickPayServiceAddedAsync);
                    MessagingCenter.Subscribe<PopupAddQuickPayServicePage, List<int>>(this, "QuickPayServiceRemoved", OnQuickPayServiceRemovedAsync);

                    // A total of zero or less is taken to mean nothing has been added, so used
                    // benefits and wellness options are reset before reloading. A positive total
                    // keeps the user's selections when they return to the page. UsedBenefits must
                    // exist before GetQuickPayOptions runs, because that method appends to it.
                    if (BenefitTotal <= 0)
                    {
                        UsedBenefits = new ObservableCollection<SelreTiaClientClaimAutomationUsedWellnessOptions>();
                        HasUsedBenefits = false;


                        Claim.WellnessOptions = new List<SelreTiaClientClaimAutomationWellnessDetails>();
                        BenefitAdded = false;
                        // Not awaited, so Activity stays true here and is cleared later by
                        // GroupBenefits or by the catch in GetQuickPayOptions.
                        GetQuickPayOptions(Claim.SelectedPetId.Value, Claim.InjuryDate.Value);
                    }
                    else
                    {
                        Activity = false;
                    }
                }
                else
                {
                    Activity = false;
                }
            }
            catch
            {
                Activity = false;
            }
        }

        /// <summary>
        /// This is async void, so it runs after OnNavigatedTo returns and its exceptions escape
        /// that method's catch; they are caught here. Activity is cleared through GroupBenefits,
        /// or by the catch when the options cannot be loaded.
        /// </summary>
        public async void GetQuickPayOptions(int petId, DateTime lossDate)
        {
            try
            {
                var quickpayOptions = await _serviceClient.GetQuickPayOptions(petId, lossDate);
                var options = new ObservableCollection<SelreTiaClientClaimAutomationWellnessOptions>();
                foreach (var quickpayOption in quickpayOptions)
                {
                    //Use the total benefit with amount spent to calculate total left
                    quickpayOption.BenefitRemaining = quickpayOption.PaidAmount.HasValue ? quickpayOption.BenefitAmount.Value - quickpayOption.PaidAmount.Value : quickpayOption.BenefitAmount.Value;

                    // Anything under 1, for example 0.5 left from 100 − 99.5, is marked not
                    // addable and left out of Benefits. Its used entries are still collected
                    // below.
                    if (quickpayOption.BenefitRemaining < 1)
                        quickpayOption.AbleToBeAdded = false;
                    else
                    {
                        quickpayOption.AbleToBeAdded = true;
                        options.Add(quickpayOption);
                    }

                    // UsedOptions is read from every returned option, addable or not, and
                    // HasUsedBenefits turns true on the first entry found.
                    foreach (var usedBenefit in quickpayOption.UsedOptions)
                    {
                        UsedBenefits.Add(usedBenefit);
                        HasUsedBenefits = true;
                    }
                }

                Benefits = options;
                GroupBenefits();
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);
                Activity = false;
            }
        }

        public void GroupBenefits()
        {
            // Groups options by WellnessGroupName in first-seen order, using a linear search per
            // option. For example, Dental 110, Dental 50 and Vaccines 30 give two groups, Dental
            // with two options and Vaccines with one.
            ObservableCollection<SelectBenefitViewModel> benefitGroups = new ObservableCollection<SelectBenefitViewModel>();

            foreach (var benefit in Benefits)
            {
                bool hasBenefit = benefitGroups.FirstOrDefault(x => x.WellnessGroupName == benefit.WellnessGroupName) != null;

                if (hasBenefit)
                {
                    benefitGroups.FirstOrDefault(x => x.WellnessGroupName == benefit.WellnessGroupName).Benefits.Add(benefit);
                }
                else
                {
                    // A new group takes NotAdded, AbleToBeAdded and BenefitRemaining from its
                    // first option only; later options in the same group are appended without
                    // changing these fields.
                    SelectBenefitViewModel benefitGroup = new SelectBenefitViewModel
                    {
                        Added = false,
                        NotAdded = benefit.AbleToBeAdded,
                        BenefitRemaining = benefit.BenefitRemaining,
                        WellnessGroupName = benefit.WellnessGroupName,
                        AbleToBeAdded = benefit.AbleToBeAdded
                    };
                    benefitGroup.Benefits.Add(benefit);

                    benefitGroups.Add(benefitGroup);
                }
            }

            // Replacing the whole collection raises one change notification for the list view,
            // instead of one for each group added.
            QuickPayWellnessOptions = benefitGroups;

            Activity = false;
        }
    }
}
