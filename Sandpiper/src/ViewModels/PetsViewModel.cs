/*
 * Loads the signed-in user's pets with their current policies, turns each one into a display item,
 * and sends taps on those items to the detail, wellness, claim, coverage and policy-PDF flows. The
 * constructor starts two loads and returns without waiting for them. GetPets gets its list through
 * GetCompletePets, fills PetDataItems with one PetItem per pet, and builds an empty header group
 * per distinct pet in PetSummaries. GetAccountAsync fills Account. HeaderSelectedCommand later
 * fills or empties a group from PetDataItems when its header is toggled. OnNavigatedTo and
 * OnNavigatedFrom add and remove MessagingCenter subscriptions in pairs; on non-iOS platforms
 * these carry the download popup's result back to FileDownloadSuccess or FileDownloadFailed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Services;
using Sandpiper.Behaviors;
using Sandpiper.Interfaces;
using Sandpiper.Service;
using Sandpiper.Service.CrossPlatform;
using Sandpiper.Service.Models;
using Sandpiper.Services;
using Sandpiper.Views;
using Sandpiper.Views.Popups;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Plugin.Permissions.Abstractions;
using Plugin.Permissions;
using Sandpiper.Analytics;

namespace Sandpiper.ViewModels
{
    /// <summary>
    /// Prism calls the navigation callbacks below on this view model as its page is entered and
    /// left; these callbacks add and remove the message subscriptions.
    /// </summary>
    public class PetsViewModel : BindableBase, INavigationAware, INavigatedAware
    {
        private readonly IAuthHandler _authHandler;
        private readonly IPortalServiceClient _serviceClient;
        private readonly INavigationService _navigationService;
        private readonly IDownloader _iDownloader;
        private readonly IDependencyService _depService;
        private string _title;
        private ObservableCollection<BrarafenContractsPortalModelPetSummary> _pets;
        private bool _hasNoPets = false;
        private bool _activity;
        private BrarafenContractsPortalModelAccount _account;
        /// <summary>
        /// Holds one group per distinct pet, keyed by that pet's header selection state; a group's
        /// child list stays empty until its header is selected.
        /// </summary>
        private ObservableCollection<Grouping<SelectPetViewModel, PetItem>> _petSummaries;
        /// <summary>
        /// Backs PetDataItems: one PetItem per pet summary, in the order GetCompletePets returns
        /// them.
        /// </summary>
        public ObservableCollection<PetItem> _petDataItems;

        /// <summary>
        /// IAuthHandler and IDownloader come from the dependency service rather than from
        /// injection. GetPets and GetAccountAsync are async void, so the constructor returns before
        /// any data arrives and bindings first see Activity set to true.
        /// </summary>
        public PetsViewModel(IDependencyService depService, IPortalServiceClient serviceClient, INavigationService navigationService)
        {
            _navigationService = navigationService;
            _authHandler = depService.Get<IAuthHandler>();
            _serviceClient = serviceClient;
            _iDownloader = depService.Get<IDownloader>();
            _depService = depService;
            GetPets();
            GetAccountAsync();
        }

        #region method to navigate to the pets detail page
        /// <summary>
        /// Each of these expression-bodied properties builds a new DelegateCommand every time it is
        /// read.
        /// </summary>
        public DelegateCommand<PetItem> GoToWellnessCommand => new DelegateCommand<PetItem>(GoToWellnessPage);
        public DelegateCommand<PetItem> GoToFutureWellnessCommand => new DelegateCommand<PetItem>(GoToFutureWellnessPage);
        public DelegateCommand<PetItem> GoToPetsDetailCommand => new DelegateCommand<PetItem>(GoToPetsDetailAsync);
        /// <summary>
        /// Passes the whole PetItem under the "PetItem" key, so the detail page gets the summary
        /// and the computed display flags together.
        /// </summary>
        private async void GoToPetsDetailAsync(PetItem petItem)
        {
            NavigationParameters navParams = new NavigationParameters();
            navParams.Add("PetItem", petItem);
            await _navigationService.NavigateAsync("PetsDetail", navParams);
        }
        #endregion
        public DelegateCommand<PetItem> OpenPDFCommand => new DelegateCommand<PetItem>(OpenPolicyPdf);
        public DelegateCommand<PetItem> OpenFuturePDFCommand => new DelegateCommand<PetItem>(OpenFuturePolicyPdf);
        public DelegateCommand<PetItem> SubmitClaimForThisPetCommand => new DelegateCommand<PetItem>(SubmitClaimForThisPet);
        public DelegateCommand<PetItem> CceDetailCommand => new DelegateCommand<PetItem>(OnCceDetail);
        public DelegateCommand<PetItem> FutureCceDetailCommand => new DelegateCommand<PetItem>(OnFutureCceDetail);
        public DelegateCommand AddAPetCommand => new DelegateCommand(async () =>
        {
            await _navigationService.NavigateAsync("sandpiper:///MasterPage/NavPage/AddAPet");
        });

        /// <summary>
        /// Opens CCEDetail for the current term by passing Account under "PetDetail";
        /// OnFutureCceDetail sends the same keys with NextAccount.
        /// </summary>
        private async void OnCceDetail(PetItem petItem)
        {
            var petSummary = petItem.PetSummary;
            var account = petSummary.Account;
            NavigationParameters navigationParams = new NavigationParameters {{"PetDetail", account}, {"PetName", petSummary.Name}};
            await _navigationService.NavigateAsync("CCEDetail", navigationParams);
        }
        
        /// <summary>
        /// Passes NextAccount exactly as it is, so CCEDetail receives null when the pet has no next
        /// term.
        /// </summary>
        private async void OnFutureCceDetail(PetItem petItem)
        {
            var petSummary = petItem.PetSummary;
            var account = petSummary.NextAccount;
            NavigationParameters navigationParams = new NavigationParameters {{"PetDetail", account}, {"PetName", petSummary.Name}};
            await _navigationService.NavigateAsync("CCEDetail", navigationParams);
        }
        
        /// <summary>
        /// Sends the current account's wellness schedule and option, and turns its V4Pet flag into
        /// the string "V4" or "NotV4" for the target page.
        /// </summary>
        private async void GoToWellnessPage(PetItem petItem)
        {
            var petSummary = petItem.PetSummary;
            NavigationParameters navigationParams = new NavigationParameters();
            navigationParams.Add("WellnessSchedule", petSummary.Account.WellnessSchedule);
            navigationParams.Add("WellnessOption", petSummary.Account.WellnessOption);
            navigationParams.Add("PetName", petSummary.Name);
            navigationParams.Add("Version", petSummary.Account.V4Pet ? "V4" : "NotV4");
            navigationParams.Add("Account", petSummary.Account);
            await _navigationService.NavigateAsync("WellnessSchedule", navigationParams);
        }
        
        /// <summary>
        /// Reads every value from NextAccount, so the pet must have a next account or the first Add
        /// call throws.
        /// </summary>
        private async void GoToFutureWellnessPage(PetItem petItem)
        {
            var petSummary = petItem.PetSummary;
            NavigationParameters navigationParams = new NavigationParameters();
            navigationParams.Add("WellnessSchedule", petSummary.NextAccount.WellnessSchedule);
            navigationParams.Add("WellnessOption", petSummary.NextAccount.WellnessOption);
            navigationParams.Add("PetName", petSummary.Name);
            navigationParams.Add("Version", petSummary.NextAccount.V4Pet ? "V4" : "NotV4");
            navigationParams.Add("Account", petSummary.NextAccount);
            await _navigationService.NavigateAsync("WellnessSchedule", navigationParams);
        }
        /// <summary>
        /// Builds a NewClaim from two sources. Name and gender come from the listed summary, while
        /// wellness, version and PetInfo come from the freshly fetched record.
        /// </summary>
        private async void SubmitClaimForThisPet(PetItem petItem)
        {
            NavigationParameters navigationParams = new NavigationParameters();
            // The full pet record is fetched because HasWellness and MajorVersion come from
            // CurrentAccount. Either .Value throws when null. A failed fetch stays on this page.
            BrarafenContractsPortalModelPetSummary fullPetInfo;
            try
            {
                fullPetInfo = await _serviceClient.GetPet(petItem.PetId);
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);
                return;
            }
            navigationParams.Add("NewClaim", new BrarafenContractsPortalModelNewClaim
            {
                SelectedPetId = petItem.PetId,
                OriginId = 8,
                PetName = petItem.PetSummary.Name,
                Gender = petItem.PetSummary.Gender,
                HasWellness = fullPetInfo.CurrentAccount.HasWellness.Value,
                Version = fullPetInfo.CurrentAccount.MajorVersion.Value,
                PetInfo = fullPetInfo.CurrentAccount
            });

            await _navigationService.NavigateAsync("Claim_SelectClaimType", navigationParams);
        }

        /// <summary>
        /// Runs each step only if the one before it succeeds: storage permission, stored
        /// credentials, then a non-empty AuthToken. A failure at any step returns without showing
        /// anything. iOS hands the PDF link to the system; Android shows a download popup, whose
        /// result arrives later as a MessagingCenter message.
        /// </summary>
        private async void OpenPolicyPdf(PetItem petItem)
        {
            if (await CheckDirectoryPermission())
            {
                var petSummary = petItem.PetSummary;
                Xamarin.Auth.Account account = _authHandler.RetrieveCredentials();
                if (account != null)
                {
                    string authToken = account.Properties["AuthToken"];
                    if (!string.IsNullOrEmpty(authToken))
                    {
                        // CorrespondenceId.Value throws when the current account has no
                        // correspondence id.
                        var policyPdf = _serviceClient.GetPdf(petSummary.Account.CorrespondenceId.Value, authToken);
                        if (Device.RuntimePlatform == Device.iOS)
                        {
                            Device.OpenUri(policyPdf);
                        }
                        else if (Device.RuntimePlatform == Device.Android)
                        {
                            // The popup title is "Policy " plus the id, so correspondence id 1234
                            // gives "Policy 1234".
                            var page = new PopupFileDownload(_iDownloader, policyPdf, "Policy " + petSummary.Account.CorrespondenceId.Value.ToString());
                            await PopupNavigation.Instance.PushAsync(page, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works the same way as OpenPolicyPdf but uses NextAccount's correspondence id, so it
        /// needs a next account that has one.
        /// </summary>
        private async void OpenFuturePolicyPdf(PetItem petItem)
        {
            if (await CheckDirectoryPermission())
            {
                var petSummary = petItem.PetSummary;
                Xamarin.Auth.Account account = _authHandler.RetrieveCredentials();
                if (account != null)
                {
                    string authToken = account.Properties["AuthToken"];
                    if (!string.IsNullOrEmpty(authToken))
                    {
                        var policyPdf = _serviceClient.GetPdf(petSummary.NextAccount.CorrespondenceId.Value, authToken);
                        if (Device.RuntimePlatform == Device.iOS)
                        {
                            Device.OpenUri(policyPdf);
                        }
                        else if (Device.RuntimePlatform == Device.Android)
                        {
                            var page = new PopupFileDownload(_iDownloader, policyPdf, "Policy " + petSummary.NextAccount.CorrespondenceId.Value.ToString());
                            await PopupNavigation.Instance.PushAsync(page, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks for storage permission only when it is not already granted. It returns true only
        /// when the final status is Granted, and returns false on a denial or on any exception
        /// thrown by the permission plugin.
        /// </summary>
        public async Task<bool> CheckDirectoryPermission()
        {
            try
            {
                var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Storage);
                if (status != PermissionStatus.Granted)
                {
                    var results = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Storage);
                    // The request returns a dictionary keyed by permission; only the Storage entry
                    // decides the outcome.
                    status = results[Permission.Storage];
                }

                if (status == PermissionStatus.Granted)
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }

            return false;
        }
        public string Title
        {
            get { return _title; }
            set => SetProperty(ref _title, value, nameof(Title));
        }

        public ObservableCollection<BrarafenContractsPortalModelPetSummary> Pets
        {
            get { return _pets; }
            set
            {
                SetProperty(ref _pets, value, nameof(Pets));
                RaisePropertyChanged(nameof(Pets));
            }
        }

        /// <summary>
        /// Starts false; GetPets only ever sets it to true, and only when the service returns no
        /// pets.
        /// </summary>
        public bool HasNoPets
        {
            get { return _hasNoPets; }
            set
            {
                _hasNoPets = value;
                RaisePropertyChanged(nameof(HasNoPets));
            }
        }

        /// <summary>
        /// Busy flag for the pet load. GetPets sets it before awaiting and clears it on each exit
        /// path: failure, empty list and success.
        /// </summary>
        public bool Activity
        {
            get { return _activity; }
            set
            {
                _activity = value;
                RaisePropertyChanged(nameof(Activity));
            }
        }

        public BrarafenContractsPortalModelAccount Account
        {
            get { return _account; }
            set => SetProperty(ref _account, value, nameof(Account));
        }

        /// <summary>
        /// Receives the saved file path from the download popup. On Android the platform IDPFViewer
        /// opens the file; on iOS the app navigates to PDFViewer with the path under "URI".
        /// </summary>
        private async void FileDownloadSuccess(PopupFileDownload sender, string filePath)
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                NavigationParameters navParams = new NavigationParameters();
                navParams.Add("URI", filePath);
                await _navigationService.NavigateAsync("PDFViewer", navParams);
            }
            else if (Device.RuntimePlatform == Device.Android)
            {
                IDPFViewer viewer = _depService.Get<IDPFViewer>();
                viewer.OpenFile(filePath);
            }
        }

        /// <summary>
        /// The sender is ignored; any failed download shows the same generic error popup.
        /// </summary>
        private async void FileDownloadFailed(PopupFileDownload sender)
        {
            var page = new PopupGenericError();
            await PopupNavigation.Instance.PushAsync(page, false);
        }

        /// <summary>
        /// Uppercases only the first character and leaves the rest unchanged, so "bella" becomes
        /// "Bella" and "mAX" becomes "MAX". Substring throws on an empty string, so the name needs
        /// at least one character.
        /// </summary>
        private string GetCapitalizedCase(string value)
        {
            string firstLetter = value.Substring(0, 1);
            string rest = value.Substring(1, value.Length - 1);

            return firstLetter.ToUpper() + rest;
        }

        /// <summary>
        /// async void called from the constructor, so a failed service call is handled here: it
        /// clears Activity and leaves the list empty.
        /// </summary>
        private async void GetPets()
        {
            Activity = true;
            ObservableCollection<BrarafenContractsPortalModelCurrentPetSummary> petList;
            try
            {
                petList = await GetCompletePets();
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);
                Activity = false;
                return;
            }

            // With no pets it shows the empty state and returns early, leaving PetDataItems and
            // PetSummaries unassigned.
            if (petList.Count == 0)
            {
                Activity = false;
                HasNoPets = true;
                return;
            }

            // Assigning a new collection, rather than clearing the old one, raises one property
            // change for the whole reload.
            PetDataItems = new ObservableCollection<PetItem>();
            foreach (var petSummary in petList)
            {

                // The status is uppercased in place only after GetCompletePets has matched
                // "Active" and sorted, so IsViewable and the order are already fixed.
                petSummary.AccountStatus = petSummary.AccountStatus.ToUpper();

                petSummary.Name = GetCapitalizedCase(petSummary.Name);

                // Only "m" or "M" gives "Male"; every other value, an empty string included, is
                // shown as "Female".
                string gender = petSummary.Gender.ToLower() == "m" ? "Male" : "Female";

                // The description joins breed, gender and age, for example "Beagle, Male, Age 3".
                // ShowServiceMark is a case-insensitive match on "complete coverage" and HasColic
                // is set for horses. HasNext is false when the flag is null. v4Account needs
                // MajorVersion to have a value and is true for versions above 3.
                var petItem = new PetItem
                {
                    PetId = petSummary.PetId.Value,
                    PetSummary = petSummary,
                    PetDescription = petSummary.Breed + ", " + gender + ", Age " +
                            petSummary.Age,
                    CurrentPlanStyle = GetPlanIconStyle(petSummary.Account.CurrentPlan),
                    CurrentWellnessIcon = GetWellnessIcon(petSummary.Account.WellnessOption),
                    ShowServiceMark = petSummary.Account.CurrentPlan.ToLower().Equals("complete coverage"),
                    HasColic = petSummary.Species.ToLower().Equals("horse"),
                    HasAnnualLimit = false,
                    HasNext = petSummary.Account.HasNext.HasValue ? petSummary.Account.HasNext.Value : false,
                    v4Account = (petSummary.Account.MajorVersion.Value > 3),
                    FutureIsV4 = false
                };

                // FutureIsV4 stays false without a next account. With one, it is true only when
                // the major version is exactly 4, and a null version compares as false.
                if (petItem.PetSummary.NextAccount != null)
                {
                    petItem.FutureIsV4 = petItem.PetSummary.NextAccount.MajorVersion == 4;
                }

                // Strips "$" and "," before parsing, so "$5,000" becomes 5000 and sets
                // HasAnnualLimit. Text that does not parse, such as "Unlimited", leaves limit at
                // 0, and the flag stays false.
                decimal limit;
                decimal.TryParse(petSummary.Account.AnnualLimit.Replace("$", "").Replace(",", ""), out limit);
                if (limit > 0)
                    petItem.HasAnnualLimit = true;
                PetDataItems.Add(petItem);
            }


            // Makes one unselected header per PetItem and keeps the first per PetId, so a
            // duplicated pet id gives a single group. Each group starts empty.
            PetSummaries = new ObservableCollection<Grouping<SelectPetViewModel, PetItem>>();
            List<SelectPetViewModel> selectCategories = PetDataItems.Select(x => new SelectPetViewModel { PetSummary = x.PetSummary, Selected = false, NotSelected = true }).GroupBy(sc => new { sc.PetSummary.PetId }).Select(g => g.First()).ToList();
            selectCategories.ForEach(sc => PetSummaries.Add(new Grouping<SelectPetViewModel, PetItem>(sc, new List<PetItem>())));
            Activity = false;
        }


        /// <summary>
        /// Matching ignores case: "prime", "standard" and "advanced" give "5", and every other
        /// value gives "4". A null level throws in ToLower.
        /// </summary>
        private string GetWellnessIcon(string wellnessLevel)
        {
            switch (wellnessLevel.ToLower())
            {
                case "prime":
                case "standard":
                case "advanced":
                    return "5";
                case "basic":
                case "routine":
                    return "4";
                default: return "4";
            }
        }

        /// <summary>
        /// Turns the plan name, ignoring case, into a resource key, for example "Level 3" into
        /// "level3v3"; unknown plans fall back to "level2v4". The indexer throws if the key is
        /// missing from the app resources, so the fallback Style is used only when a present key
        /// holds null.
        /// </summary>
        private object GetPlanIconStyle(string currentPlan)
        {
            Dictionary<string, object> planList = GetLevelIcons();
            string planName = "level2v4";
            switch (currentPlan.ToLower())
            {
                case "complete coverage":  
                    planName = "level2v4";
                    break;
                case "accident only coverage":
                    planName = "level1v4";
                    break;
                case "level 1":
                    planName = "level1v3";
                    break;
                case "level 2":
                    planName = "level2v3";
                    break;
                case "level 3":
                    planName = "level3v3";
                    break;
                case "level 4":
                    planName = "level4v3";
                    break; 
                default:
                    planName = "level2v4";
                    break;
            }

            object planStyle = planList[planName];
            return planStyle ?? new Style(typeof(Label));
        }

        /// <summary>
        /// Rebuilds the dictionary on every call, so once per pet. It copies each application
        /// resource whose key contains "level", with a case-sensitive match.
        /// </summary>
        private Dictionary<string, object> GetLevelIcons()
        {

            Dictionary<string, object> planList = new Dictionary<string, object>();
            ResourceDictionary appResources = Application.Current.Resources;

            foreach (KeyValuePair<string, object> entry in appResources)
            {
                if (entry.Key.Contains("level"))
                {
                    planList.Add(entry.Key, entry.Value);
                }
            }
            return planList;
        }

        /// <summary>
        /// Marks a pet viewable only when its status is exactly "Active", matching case, and then
        /// orders pets alphabetically by status, so "Active" sorts ahead of "Cancelled".
        /// </summary>
        private async Task<ObservableCollection<BrarafenContractsPortalModelCurrentPetSummary>> GetCompletePets()
        {
            IList<BrarafenContractsPortalModelCurrentPetSummary> incomingPetList = await _serviceClient.GetCurrentPoliciesForPets();
            ObservableCollection<BrarafenContractsPortalModelCurrentPetSummary> petList = new ObservableCollection<BrarafenContractsPortalModelCurrentPetSummary>();

            for (int i = 0; i < incomingPetList.Count; i++)
            {
                if (incomingPetList[i].AccountStatus == "Active")
                    incomingPetList[i].IsViewable = true;
                else
                    incomingPetList[i].IsViewable = false;
            }

            // OrderBy is stable, so pets that share a status keep the order the service returned
            // them in.
            petList = new ObservableCollection<BrarafenContractsPortalModelCurrentPetSummary>(incomingPetList.OrderBy(x => x.AccountStatus));
            return petList;

        }

        /// <summary>
        /// Toggles a header and keeps NotSelected as the opposite of Selected. Selecting copies the
        /// PetDataItems with the same PetId into the group; deselecting empties it. A null group is
        /// ignored.
        /// </summary>
        public DelegateCommand<Grouping<SelectPetViewModel, PetItem>> HeaderSelectedCommand
        {
            get
            {
                return new DelegateCommand<Grouping<SelectPetViewModel, PetItem>>((Grouping<SelectPetViewModel, PetItem> g) =>
                {
                    if (g == null)
                        return;

                    g.Key.Selected = !g.Key.Selected;
                    g.Key.NotSelected = !g.Key.Selected;

                    if (g.Key.Selected)
                    {
                        // The non-nullable PetId.Value is compared with the header's nullable
                        // PetId using lifted equality, so a header with no id matches nothing.
                        PetDataItems.Where(i => i.PetSummary.PetId.Value == g.Key.PetSummary.PetId).ForEach(g.Add);
                    }
                    else
                    {
                        g.Clear();
                    }
                });
            }
        }

        /// <summary>
        /// Runs alongside GetPets; Account is set once, when the account info comes back.
        /// </summary>
        private async void GetAccountAsync()
        {
            var account = await _serviceClient.GetAccountInfo();
            Account = account;
        }


        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            // Balances the subscriptions made in OnNavigatedTo, so a view model that has been left
            // no longer reacts to these messages.
            MessagingCenter.Unsubscribe<Pets>(this, "ReturnToHomepage");
            MessagingCenter.Unsubscribe<PopupFileDownload, string>(this, "File Downloaded Successfully");
            MessagingCenter.Unsubscribe<PopupFileDownload>(this, "File Download Failed");
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            // Records a page view for analytics every time the page is navigated to.
            GASConnect.Track_App_Page("Pets");
            // Title is uppercased in code, so it shows as "PET & POLICY INFO".
            Title = "Pet & Policy Info".ToUpper();
            // Handles only the first message and then unsubscribes itself. OnNavigatedFrom removes
            // it too, so it is subscribed again each time the page is navigated to.
            MessagingCenter.Subscribe<Pets>(this, "ReturnToHomepage", (sender) =>
            {
                NavigationBackButtonHandler.ReturnToHomepage(_navigationService);
                MessagingCenter.Unsubscribe<Pets>(this, "ReturnToHomepage");
            });
            // Download messages are needed only off iOS, because on iOS the policy PDFs open
            // through Device.OpenUri and no download popup is shown.
            if (Device.RuntimePlatform != Device.iOS)
            {
                MessagingCenter.Subscribe<PopupFileDownload, string>(this, "File Downloaded Successfully", FileDownloadSuccess);
                MessagingCenter.Subscribe<PopupFileDownload>(this, "File Download Failed", FileDownloadFailed);
            }
        }

        /// <summary>
        /// Left empty; this view model has nothing to prepare before navigation reaches it.
        /// </summary>
        public void OnNavigatingTo(INavigationParameters parameters)
        {
        }

        /// <summary>
        /// Bound header groups; GetPets replaces the whole collection, and HeaderSelectedCommand
        /// changes the contents of its groups.
        /// </summary>
        public ObservableCollection<Grouping<SelectPetViewModel, PetItem>> PetSummaries
        {
            get { return _petSummaries; }
            set
            {
                SetProperty(ref _petSummaries, value, nameof(PetSummaries));
                RaisePropertyChanged(nameof(PetSummaries));
            }
        }
        /// <summary>
        /// One display item per pet. HeaderSelectedCommand copies items from here into the header
        /// groups.
        /// </summary>
        public ObservableCollection<PetItem> PetDataItems
        {
            get { return _petDataItems; }
            set
            {
                SetProperty(ref _petDataItems, value, nameof(PetDataItems));
                RaisePropertyChanged(nameof(PetDataItems));
            }
        }
    }
}
