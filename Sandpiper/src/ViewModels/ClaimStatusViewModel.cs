/*
 * Backs a claims screen. When the view model is created it loads the account's pets and then the
 * first page of claims. More claims load in pages of five, and the list can switch between all
 * claims and the claims of one pet. Server results collect in Claims, and GroupClaims rebuilds
 * ClaimSummaries as one collapsible header per distinct claim number. GettingClaimsByPet and
 * GettingClaimsByDate record which query ran last, so ViewMoreClaims asks the same source for the
 * next page, using CurrentPage and TotalRows. A pet picked in the filter popup arrives as a
 * "PetFilterSelected" message, subscribed in OnNavigatedTo and dropped in OnNavigatedFrom.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Rg.Plugins.Popup.Services;
using Sandpiper.Analytics;
using Sandpiper.Behaviors;
using Sandpiper.Models;
using Sandpiper.Service;
using Sandpiper.Service.CrossPlatform;
using Sandpiper.Service.Models;
using Sandpiper.Services;
using Sandpiper.Views;
using Sandpiper.Views.Popups;
using Microsoft.Rest;
using Prism.Services;

namespace Sandpiper.ViewModels
{
    /// <summary>
    /// Prism calls the INavigationAware methods on this class as the page is entered and left;
    /// loading itself starts in the constructor.
    /// </summary>
    public class ClaimStatusViewModel : BindableBase, INavigationAware
    {
        #region fields
        private readonly IPortalServiceClient _serviceClient;
        private readonly IPageDialogService _dialogService;
        /// <summary>
        /// Resolved through the dependency service in the constructor; CanOpenEOB reads the stored
        /// account credentials through it.
        /// </summary>
        private readonly IAuthHandler _authHandler;
        private readonly INavigationService _navigationService;
        /// <summary>
        /// Page size sent as a string with every claims request; with TotalRows at 12, pages 1, 2
        /// and 3 return 5, 5 and 2 claims.
        /// </summary>
        private const int Rowlimit = 5;
        private string _title;
        /// <summary>
        /// Replaced as a whole by GetPetsAsync and handed to the pet filter popup when it opens.
        /// </summary>
        private List<BrarafenContractsPortalModelPetSummary> _pets;
        private string _noClaimsFoundMessage;
        /// <summary>
        /// The pet used by every by-pet claims query, including paging; set by GetPetsAsync or by
        /// the popup message.
        /// </summary>
        private BrarafenContractsPortalModelPetSummary _selectedPet;
        /// <summary>
        /// Taken from the "SelectedPet" navigation parameter; GetPetsAsync matches its PetId
        /// against the loaded pets to choose SelectedPet.
        /// </summary>
        private BrarafenContractsPortalModelPetSummary _submittedPet;
        private ObservableCollection<BrarafenContractsPortalModelClaimSummary> _claims;
        private ObservableCollection<Grouping<SelectClaimViewModel, BrarafenContractsPortalModelClaimSummary>> _claimSummaries;
        private string _warningFlag;         
        private bool _activity;
        private bool _claimsFound;
        private bool _moreClaimsAvailable;
        /// <summary>
        /// This flag and _gettingClaimsByDate are set as an opposite pair by each first-page load;
        /// ViewMoreClaims reads only this one to pick the query.
        /// </summary>
        private bool _gettingClaimsByPet;
        private bool _gettingClaimsByDate;
        /// <summary>
        /// Refreshed from stored credentials each time CanOpenEOB runs, and read by OpenEOB to
        /// build the PDF link.
        /// </summary>
        private string _authToken;
        private bool _noClaimsFound;
        private bool _filterExpanded;
        private bool _hasMultiplePets;
        /// <summary>
        /// Computed as GettingClaimsByDate &amp;&amp; HasMultiplePets, so it is false after any
        /// by-pet load and after a date load when the account has one pet.
        /// </summary>
        private bool _canFilterByPet;
        #endregion

        #region properties
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public List<BrarafenContractsPortalModelPetSummary> Pets
        {
            get => _pets;
            set => SetProperty(ref _pets, value);
        }

        public string NoClaimsFoundMessage
        {
            get => _noClaimsFoundMessage;
            set => SetProperty(ref _noClaimsFoundMessage, value);
        }

        public BrarafenContractsPortalModelPetSummary SelectedPet
        {
            get => _selectedPet;
            set => SetProperty(ref _selectedPet, value);
        }

        public BrarafenContractsPortalModelPetSummary SubmittedPet
        {
            get => _submittedPet;
            set => SetProperty(ref _submittedPet, value);
        }

        /// <summary>
        /// Flat list of every loaded claim summary across pages; first-page loads replace it,
        /// ViewMoreClaims appends to the same instance.
        /// </summary>
        public ObservableCollection<BrarafenContractsPortalModelClaimSummary> Claims
        {
            get => _claims;
            set
            {
                // SetProperty skips notification when the same instance is assigned again, so the
                // explicit raise is what makes ViewMoreClaims' reassignment of the appended list
                // reach the view.
                SetProperty(ref _claims, value);
                RaisePropertyChanged(nameof(Claims));
            }
        }

        /// <summary>
        /// One grouping per distinct claim number; its Key wraps the first summary with that
        /// number, and its items stay empty until the header is selected.
        /// </summary>
        public ObservableCollection<Grouping<SelectClaimViewModel, BrarafenContractsPortalModelClaimSummary>> ClaimSummaries
        {
            get => _claimSummaries;
            set
            {
                SetProperty(ref _claimSummaries, value);
                RaisePropertyChanged(nameof(ClaimSummaries));
            } 
        }

        /// <summary>
        /// Server total for the last first-page query; compared with Claims.Count to decide whether
        /// another page exists.
        /// </summary>
        private int TotalRows;
        /// <summary>
        /// Page 1 is what every first-page load requests; ViewMoreClaims raises it by one per
        /// fetched page.
        /// </summary>
        private int _currentPage = 1;

        public int CurrentPage
        {
            get => _currentPage;
            set => SetProperty(ref _currentPage, value);
        }

        public string WarningFlag
        {
            get => _warningFlag;
            set => SetProperty(ref _warningFlag, value);
        }

        public bool Activity
        {
            get => _activity;
            set => SetProperty(ref _activity, value);
        }

        public bool ClaimsFound
        {
            get => _claimsFound;
            set => SetProperty(ref _claimsFound, value);
        }

        public bool MoreClaimsAvailable
        {
            get => _moreClaimsAvailable;
            set => SetProperty(ref _moreClaimsAvailable, value);
        }

        public bool GettingClaimsByPet
        {
            get => _gettingClaimsByPet;
            set => SetProperty(ref _gettingClaimsByPet, value);
        }

        public bool GettingClaimsByDate
        {
            get => _gettingClaimsByDate;
            set => SetProperty(ref _gettingClaimsByDate, value);
        }

        public string AuthToken
        {
            get => _authToken;
            set => SetProperty(ref _authToken, value);
        }

        public bool NoClaimsFound
        {
            get => _noClaimsFound;
            set => SetProperty(ref _noClaimsFound, value);
        }

        public bool FilterExpanded
        {
            get => _filterExpanded;
            set => SetProperty(ref _filterExpanded, value);
        }

        private bool _filterCollapsed = true;
        public bool FilterCollapsed
        {
            get => _filterCollapsed;
            set => SetProperty(ref _filterCollapsed, value);
        }

        public bool HasMultiplePets
        {
            get => _hasMultiplePets;
            set => SetProperty(ref _hasMultiplePets, value);
        }

        public bool CanFilterByPet
        {
            get => _canFilterByPet;
            set => SetProperty(ref _canFilterByPet, value);
        }


        /// <summary>
        /// Builds a fresh FormattedString on every read: a bold label span followed by a plain
        /// sentence, both sized by GetFontSize.
        /// </summary>
        public FormattedString ProcessingMessage
        {
            get
            {
                var message = new FormattedString();
                message.Spans.Add(new Span
                {
                    Text = "PROCESSING: ",
                    FontAttributes = FontAttributes.Bold,
                    FontSize = GetFontSize()
                });

                message.Spans.Add(new Span
                {
                    Text = "YOUR CLAIM IS CURRENTLY BEING PROCESSED.",
                    FontSize = GetFontSize()
                });
                return message;
            }
        }

        /// <summary>
        /// Gives 12 on phones and any non-tablet idiom, and 12 + 8 = 20 on tablets.
        /// </summary>
        private double GetFontSize()
        {
            var fontSize = 12.0;
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                fontSize = fontSize + 8.0;
            }

            return fontSize;
        }

        /// <summary>
        /// Same two-span layout and sizing as ProcessingMessage.
        /// </summary>
        public FormattedString DuplicateMessage
        {
            get
            {
                var message = new FormattedString();
                message.Spans.Add(new Span
                {
                    Text = "DUPLICATE: ",
                    FontAttributes = FontAttributes.Bold,
                    FontSize = GetFontSize()
                });

                message.Spans.Add(new Span
                {
                    Text = "YOUR CLAIM IS A DUPLICATE ON A PREVIOUSLY FILED ONE.",
                    FontSize = GetFontSize()
                });
                return message;
            }         
        }

        /// <summary>
        /// Same two-span layout and sizing as ProcessingMessage.
        /// </summary>
        public FormattedString SuspendedMessage
        {
            get
            {
                var message = new FormattedString();
                message.Spans.Add(new Span
                {
                    Text = "SUSPENDED: ",
                    FontAttributes = FontAttributes.Bold,
                    FontSize= GetFontSize()
                });

                message.Spans.Add(new Span
                {
                    Text = "THIS CLAIM HAS BEEN SUSPENDED.",
                    FontSize= GetFontSize()
                });
                return message;
            }         
        }

        /// <summary>
        /// Same two-span layout and sizing as ProcessingMessage.
        /// </summary>
        public FormattedString NeedMoreInfoMessage
        {
            get
            {
                var message = new FormattedString();
                message.Spans.Add(new Span
                {
                    Text = "MORE INFO NEEDED: ",
                    FontAttributes = FontAttributes.Bold,
                    FontSize = GetFontSize()
                });

                message.Spans.Add(new Span
                {
                    Text = "MORE INFO IS NEEDED ON THIS CLAIM.",
                    FontSize = GetFontSize()
                });
                return message;
            }
        }
        #endregion

        #region commands
        /// <summary>
        /// Toggles a header open or shut, with a new command built on each read. Selected flips and
        /// NotSelected is set to its opposite. Opening copies every summary in Claims whose
        /// ClaimNumber.Value equals the key's claim number into the grouping; closing empties it.
        /// If Claims holds three summaries numbered 7, opening header 7 adds all three.
        /// </summary>
        public DelegateCommand<Grouping<SelectClaimViewModel, BrarafenContractsPortalModelClaimSummary>> HeaderSelectedCommand =>
            new DelegateCommand<Grouping<SelectClaimViewModel, BrarafenContractsPortalModelClaimSummary>> (g =>
            {
                // Nothing to toggle when the binding passes no grouping.
                if (g == null) return;
                g.Key.Selected = !g.Key.Selected;
                g.Key.NotSelected = !g.Key.Selected;
                if (g.Key.Selected)
                {
                    Xamarin.Forms.Internals.EnumerableExtensions.ForEach(
                        Claims.Where(i => i.ClaimNumber.Value == g.Key.ClaimSummary.ClaimNumber),
                        g.Add);
                }
                else
                    g.Clear();
                        
            });

        /// <summary>
        /// Opens the pet selection page that starts a new claim.
        /// </summary>
        public DelegateCommand GoToSubmitAClaimCommand => new DelegateCommand(async () =>
        {
            await _navigationService.NavigateAsync(nameof(Claim_SelectPet));
        });

        public DelegateCommand<BrarafenContractsPortalModelClaimSummary> GotToClaimStatusDetailPageCommand => new DelegateCommand<BrarafenContractsPortalModelClaimSummary>(GotToClaimStatusDetailPageAsync);

        /// <summary>
        /// The detail page receives the tapped summary under the "ClaimSummary" key.
        /// </summary>
        private async void GotToClaimStatusDetailPageAsync(BrarafenContractsPortalModelClaimSummary claimSummary)
        {
            var navParams = new NavigationParameters { { "ClaimSummary", claimSummary } };

            await _navigationService.NavigateAsync(nameof(ClaimStatusDetail), navParams);
        }

        /// <summary>
        /// CanOpenEOB is the can-execute check, and it also refreshes AuthToken, which OpenEOB then
        /// uses.
        /// </summary>
        public DelegateCommand<int?> OpenEOBCommand => new DelegateCommand<int?>(OpenEOB, CanOpenEOB);

        public DelegateCommand OpenPetFilterCommand => new DelegateCommand(OpenPetFilterAsync);

        /// <summary>
        /// The popup is given the current Pets list and pushed without animation; the pick comes
        /// back as a message, not through this method.
        /// </summary>
        private async void OpenPetFilterAsync()
        {
            var page = new PopupPetFilterPage(Pets);
            await PopupNavigation.Instance.PushAsync(page, false);
        }

        public DelegateCommand FilterByPetCommand => new DelegateCommand(GetClaimsByPetAsync);

        /// <summary>
        /// Loads page 1 of the selected pet's claims, starting a fresh list. An empty result shows
        /// a message with the pet's name and leaves Claims as it was. Otherwise Claims is replaced,
        /// and more pages are offered when TotalRows exceeds the count: 8 total against 5 returned
        /// shows the button, 5 against 5 hides it. GetClaimsByPetAsyncTask does the same as an
        /// awaitable Task.
        /// </summary>
        private async void GetClaimsByPetAsync()
        {
            try
            {
                Activity = true;
                // SelectedPet.PetId.Value is read here, so a missing pet or id throws and ends in
                // the general catch.
                var result = await _serviceClient.GetClaimsByPet("1", Rowlimit.ToString(), SelectedPet.PetId.Value);
                CurrentPage = 1;
                if (result.Results.Count == 0)
                {
                    NoClaimsFound = true;
                    NoClaimsFoundMessage = "No claims found for " + SelectedPet.Name;
                    ClaimsFound = false;
                    MoreClaimsAvailable = false;
                    Activity = false;
                    return;
                }
                NoClaimsFound = false;
                ClaimsFound = true;
                TotalRows = result.TotalRows.Value;
                var claimList = new ObservableCollection<BrarafenContractsPortalModelClaimSummary>();
                foreach (var claim in result.Results)
                {
                    claimList.Add(claim);
                }

                Claims = claimList;
                if (TotalRows == Claims.Count) MoreClaimsAvailable = false;
                else MoreClaimsAvailable = true;

                GettingClaimsByDate = false;
                GettingClaimsByPet = true;
                // GettingClaimsByDate was just set false, so this always yields false on this
                // path.
                CanFilterByPet = GettingClaimsByDate && HasMultiplePets;
                // GroupClaims rebuilds the headers and lowers Activity, so the success path does
                // not lower it here.
                GroupClaims();
            }
            catch (HttpOperationException ex)
            {
                Activity = false;
                // For HTTP failures the response body is shown to the user as the alert text.
                await _dialogService.DisplayAlertAsync("Error", ex.Response.Content, "OK");
            }
            catch (Exception ex)
            {
                Activity = false;
                AsyncErrorHandler.HandleException(ex);
            }
        }

        public DelegateCommand FilterByDateCommand => new DelegateCommand(GetClaimsAsync);
        
        /// <summary>
        /// Same flow as GetClaimsByPetAsync, but over all of the account's claims; it marks the
        /// list as date-based, which lets CanFilterByPet be true when the account has more than one
        /// pet.
        /// </summary>
        private async void GetClaimsAsync()
        {
            try
            {
                Activity = true;
                var result = await _serviceClient.GetClaims("1", Rowlimit.ToString());
                CurrentPage = 1;
                if (result.Results.Count == 0)
                {
                    NoClaimsFound = true;
                    ClaimsFound = false;
                    NoClaimsFoundMessage = "There were no claims found for your account.";
                    MoreClaimsAvailable = false;
                    Activity = false;
                    return;
                }
                NoClaimsFound = false;
                ClaimsFound = true;
                TotalRows = result.TotalRows.Value;
                var claimList = new ObservableCollection<BrarafenContractsPortalModelClaimSummary>();
                foreach (var claim in result.Results)
                {
                    claimList.Add(claim);
                }

                Claims = claimList;
                if (TotalRows == Claims.Count) MoreClaimsAvailable = false;
                else MoreClaimsAvailable = true;

                GettingClaimsByPet = false;
                GettingClaimsByDate = true;
                CanFilterByPet = GettingClaimsByDate && HasMultiplePets;
                GroupClaims();
            }
            catch (HttpOperationException ex)
            {
                Activity = false;
                await _dialogService.DisplayAlertAsync("Error", ex.Response.Content, "OK");
            }
            catch (Exception ex)
            {
                Activity = false;
                AsyncErrorHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Rebuilds ClaimSummaries from Claims. Each claim is wrapped unselected, grouped by claim
        /// number, and only the first of each group is kept, in order of first appearance. Claim
        /// numbers 10, 10, 11 give two headers, 10 and 11. Because the collection is new each time,
        /// any header opened earlier starts closed again.
        /// </summary>
        public void GroupClaims()
        {
            ClaimSummaries = new ObservableCollection<Grouping<SelectClaimViewModel, BrarafenContractsPortalModelClaimSummary>>();
            // Grouping on an anonymous type compares ClaimNumber by value, so summaries sharing a
            // number share one header.
            var list = Claims.Select(x => new SelectClaimViewModel { ClaimSummary = x, Selected = false })
                             .GroupBy(sc => new { sc.ClaimSummary.ClaimNumber })
                             .Select(g => g.First()).ToList();
            list.ForEach(sc => ClaimSummaries.Add(new Grouping<SelectClaimViewModel, BrarafenContractsPortalModelClaimSummary>(sc, new List<BrarafenContractsPortalModelClaimSummary>())));
           
            // Lowers Activity after every successful load.
            Activity = false;
        }
        
        public DelegateCommand ViewMoreClaimsCommand => new DelegateCommand(ViewMoreClaims);

        /// <summary>
        /// Fetches the next page only while TotalRows exceeds Claims.Count. With 12 total and 5
        /// loaded it asks for page 2 and grows to 10, then page 3 brings it to 12. At 12 the button
        /// is hidden and a further tap fetches nothing.
        /// </summary>
        private async void ViewMoreClaims()
        {
            Activity = true;
            if (TotalRows - Claims.Count > 0)
            {
                // CurrentPage is raised before the call, so the request is for the page after the
                // last one loaded. A failed call lowers it again, so the next tap asks for the
                // same page.
                CurrentPage++;

                //Get a page of claims
                BrarafenContractsPortalModelClaimsList result;
                try
                {
                    // Pages continue the query chosen by the last first-page load; anything other
                    // than a by-pet load reads all claims.
                    if (GettingClaimsByPet)
                    {
                        result = await _serviceClient.GetClaimsByPet(CurrentPage.ToString(), Rowlimit.ToString(), SelectedPet.PetId.Value);
                    }
                    else
                    {
                        result = await _serviceClient.GetClaims(CurrentPage.ToString(), Rowlimit.ToString());
                    }
                }
                catch (HttpOperationException ex)
                {
                    // Restores the page number so a retry asks for the same page.
                    CurrentPage--;
                    Activity = false;
                    await _dialogService.DisplayAlertAsync("Error", ex.Response.Content, "OK");
                    return;
                }
                catch (Exception ex)
                {
                    CurrentPage--;
                    Activity = false;
                    AsyncErrorHandler.HandleException(ex);
                    return;
                }

                //Add the next page of Claims to the current list of claims
                var claimList = Claims;
                // Appends into the existing Claims instance, so earlier pages stay in place and
                // the new claims follow them.
                foreach (var claim in result.Results)
                {
                    claimList.Add(claim);
                }

                Claims = claimList;

                //Check for More Claims available to determine if show more button should still display.
                if (TotalRows == Claims.Count) MoreClaimsAvailable = false;
                //Regroup by ClaimNumber
                GroupClaims();

            }
            // Reached both after a page is added and when there was nothing left to fetch.
            Activity = false;
        }

        /// <summary>
        /// Builds the PDF link from the correspondence id and the AuthToken cached by CanOpenEOB,
        /// then hands it to the platform to open. It relies on CanOpenEOB having passed, so the id
        /// is not null.
        /// </summary>
        private void OpenEOB(int? correspondenceId)
        {
            var url = _serviceClient.GetPdf(correspondenceId.Value, AuthToken);
            Device.OpenUri(url);
        }

        /// <summary>
        /// Returns true only when stored credentials exist, their "AuthToken" property is
        /// non-empty, and a correspondence id was passed; AuthToken is overwritten as a side effect
        /// even when the result is false.
        /// </summary>
        private bool CanOpenEOB(int? correspondenceId)
        {
            var account = _authHandler.RetrieveCredentials();
            if (account != null)
            {
                AuthToken = account.Properties["AuthToken"];
                if (!string.IsNullOrEmpty(AuthToken))
                {
                    if (correspondenceId != null)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        #endregion

        #region constructors
        /// <summary>
        /// SetupDataAsync is async void and is not awaited, so the constructor returns before pets
        /// or claims arrive.
        /// </summary>
        public ClaimStatusViewModel(INavigationService navigationService, IPortalServiceClient serviceClient, IPageDialogService dialogService, IDependencyService depService)
        {
            _navigationService = navigationService;
            _serviceClient = serviceClient;
            _dialogService = dialogService;
            _authHandler = depService.Get<IAuthHandler>();
            SetupDataAsync();

            // The handler unsubscribes itself after its first message, so it runs at most once per
            // subscription; OnNavigatedFrom also removes it.
            MessagingCenter.Subscribe<ClaimStatus>(this, "ReturnToHomepage", (sender) => { NavigationBackButtonHandler.ReturnToHomepage(_navigationService); MessagingCenter.Unsubscribe<ClaimStatus>(this, "ReturnToHomepage"); });
        }

        /// <summary>
        /// Handler for the popup's pet choice: sets SelectedPet first, because the by-pet load
        /// reads it, then awaits that load.
        /// </summary>
        private async void PetFilterSelectedAsync(PopupPetFilterPage sender, BrarafenContractsPortalModelPetSummary pet)
        {
            SelectedPet = pet;
            await GetClaimsByPetAsyncTask();
        }

        /// <summary>
        /// Pets load before claims so that SelectedPet and HasMultiplePets are ready when the
        /// claims load computes CanFilterByPet. Exceptions from GetPetsAsync, which has no handler
        /// of its own, end up in these catches.
        /// </summary>
        private async void SetupDataAsync()
        {
            try
            {
                await GetPetsAsync();
                await GetClaimsAsyncTask();
            }
            catch (HttpOperationException ex)
            {
                Activity = false;
                await _dialogService.DisplayAlertAsync("Error", ex.Response.Content, "OK");
            }
            catch (Exception ex)
            {
                Activity = false;
                AsyncErrorHandler.HandleException(ex);
            }
        }
        #endregion

        #region interfaces
        /// <summary>
        /// Awaitable twin of GetClaimsByPetAsync, used by the pet filter message so the load can be
        /// awaited.
        /// </summary>
        private async Task GetClaimsByPetAsyncTask()
        {
            try
            {
                Activity = true;
                var result = await _serviceClient.GetClaimsByPet("1", Rowlimit.ToString(), SelectedPet.PetId.Value);
                CurrentPage = 1;
                if (result.Results.Count == 0)
                {
                    NoClaimsFound = true;
                    NoClaimsFoundMessage = "No claims found for " + SelectedPet.Name;
                    ClaimsFound = false;
                    MoreClaimsAvailable = false;
                    Activity = false;
                    return;
                }
                NoClaimsFound = false;
                ClaimsFound = true;
                TotalRows = result.TotalRows.Value;
                var claimList = new ObservableCollection<BrarafenContractsPortalModelClaimSummary>();
                foreach (var claim in result.Results)
                {
                    claimList.Add(claim);
                }

                Claims = claimList;
                if (TotalRows == Claims.Count) MoreClaimsAvailable = false;
                else MoreClaimsAvailable = true;

                GettingClaimsByDate = false;
                GettingClaimsByPet = true;
                CanFilterByPet = GettingClaimsByDate && HasMultiplePets;
                GroupClaims();
            }
            catch (HttpOperationException ex)
            {
                Activity = false;
                await _dialogService.DisplayAlertAsync("Error", ex.Response.Content, "OK");
            }
            catch (Exception ex)
            {
                Activity = false;
                AsyncErrorHandler.HandleException(ex);
            }
        }
        
        /// <summary>
        /// Awaitable twin of GetClaimsAsync, used by SetupDataAsync. Only HTTP failures are handled
        /// here; any other exception passes to SetupDataAsync's general catch.
        /// </summary>
        private async Task GetClaimsAsyncTask()
        {
            try
            {
                Activity = true;
                var result = await _serviceClient.GetClaims("1", Rowlimit.ToString());
                CurrentPage = 1;
                if (result.Results.Count == 0)
                {
                    NoClaimsFound = true;
                    ClaimsFound = false;
                    NoClaimsFoundMessage = "There were no claims found for your account.";
                    MoreClaimsAvailable = false;
                    Activity = false;
                    return;
                }
                NoClaimsFound = false;
                ClaimsFound = true;
                TotalRows = result.TotalRows.Value;
                var claimList = new ObservableCollection<BrarafenContractsPortalModelClaimSummary>();
                foreach (var claim in result.Results)
                {
                    claimList.Add(claim);
                }

                Claims = claimList;
                if (TotalRows == Claims.Count) MoreClaimsAvailable = false;
                else MoreClaimsAvailable = true;

                GettingClaimsByPet = false;
                GettingClaimsByDate = true;
                CanFilterByPet = GettingClaimsByDate && HasMultiplePets;
                GroupClaims();
            }
            catch (HttpOperationException ex)
            {
                Activity = false;
                await _dialogService.DisplayAlertAsync("Error", ex.Response.Content, "OK");
            }
        }
        
        /// <summary>
        /// Copies the pet list from the service. With no SubmittedPet it selects the first pet, or
        /// null if there are none. Otherwise it selects the pet with the same PetId, and leaves
        /// SelectedPet unchanged if none matches. SubmittedPet is read when the pets response
        /// arrives.
        /// </summary>
        private async Task GetPetsAsync()
        {
            Activity = true;
            var result = await _serviceClient.GetPets();
            var petList = new List<BrarafenContractsPortalModelPetSummary>();
            foreach (var pet in result)
            {
                petList.Add(pet);
            }

            Pets = petList;

            if (SubmittedPet == null)
            {
                SelectedPet = Pets.FirstOrDefault();
            }
            else
            {
                foreach (var p in Pets)
                {
                    if (p.PetId == SubmittedPet.PetId)
                    {
                        SelectedPet = p;
                        break;
                    }
                }
            }

            // Two or more pets turn this on; it feeds CanFilterByPet on the next date-based load.
            HasMultiplePets = (Pets.Count > 1);
            Activity = false;
        }

        /// <summary>
        /// An observable collection that also carries a Key; the view binds the header to Key and
        /// the rows to the items.
        /// </summary>
        public class Grouping<TK, T> : ObservableCollection<T>
        {
            public TK Key { get; private set; }

            public Grouping(TK key, IEnumerable<T> items)
            {
                Key = key;
                // Adding through Items fills the collection without raising change notifications
                // while it is being built.
                foreach (var item in items)
                    Items.Add(item);
            }
        }

        /*
         *  This class is used primarily to keep track of the Selected and NotSelected states of the Claim Headers
         *  under the Claim Status portion of the application.
         */
        public class SelectClaimViewModel : BindableBase
        {
            /// <summary>
            /// Starts false to match _notSelected starting true; HeaderSelectedCommand keeps the
            /// two opposite.
            /// </summary>
            private bool _selected;
            public BrarafenContractsPortalModelClaimSummary ClaimSummary { get; set; }
            public bool Selected
            {
                get => _selected;
                set
                {
                    SetProperty(ref _selected, value);
                    RaisePropertyChanged(nameof(Selected));
                }
            }
            private bool _notSelected = true;
            public bool NotSelected
            {
                get => _notSelected;
                set
                {
                    SetProperty(ref _notSelected, value);
                    RaisePropertyChanged(nameof(NotSelected));
                }
            }
        }
        #endregion

        #region PageOverrides

        /// <summary>
        /// Uppercases the first character and keeps the rest, so "claims" becomes "Claims"; an
        /// empty string makes Substring throw, and null throws as well.
        /// </summary>
        private string GetCapitalizedCase(string value)
        {
            var restOfValue = value.Substring(1, value.Length - 1);
            var firstLetter = value.Substring(0, 1);
            return firstLetter.ToUpper() + restOfValue;
        }

        #endregion

        #region navigation
        /// <summary>
        /// Both subscriptions are dropped when leaving the page; the pet filter one is made again
        /// in OnNavigatedTo.
        /// </summary>
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            MessagingCenter.Unsubscribe<ClaimStatus>(this, "ReturnToHomepage");
            MessagingCenter.Unsubscribe<PopupPetFilterPage, BrarafenContractsPortalModelPetSummary>(this, "PetFilterSelected");
        }

        /// <summary>
        /// Sets the title, records the page view, and subscribes to pet choices from the popup on
        /// each visit, matching the unsubscribe in OnNavigatedFrom. It then reads the optional
        /// "SelectedPet" and "WarningFlag" parameters.
        /// </summary>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            Title = "CLAIMS";
            GASConnect.Track_App_Page(nameof(ClaimStatus));
            MessagingCenter.Subscribe<PopupPetFilterPage, BrarafenContractsPortalModelPetSummary>(this, "PetFilterSelected", PetFilterSelectedAsync);

            if (parameters.ContainsKey("SelectedPet"))
            {
                SubmittedPet = (BrarafenContractsPortalModelPetSummary)parameters["SelectedPet"];
            }

            if (parameters.ContainsKey("WarningFlag"))
            {
                WarningFlag = (string)parameters["WarningFlag"];
                // The warning dialog is started but not awaited, so navigation handling finishes
                // first.
                ShowWarning(WarningFlag);
            }
            
        }

        /// <summary>
        /// Compares the flag exactly, case included, against four known values; any other value
        /// shows nothing, and whether OK or Cancel was chosen is not used.
        /// </summary>
        private async void ShowWarning(string warningFlag)
        {
            if (warningFlag.Equals("noIllness"))
            {
                await _dialogService.DisplayAlertAsync("Warning", MessageRepository.submittedClaimWithNoIllness, "OK", "Cancel");
            }
            else if (warningFlag.Equals("noWellness"))
            {
                await _dialogService.DisplayAlertAsync("Warning", MessageRepository.submittedClaimWithNoWellness, "OK", "Cancel");
            }
            else if (warningFlag.Equals("noIllnessTimeV4"))
            {
                await _dialogService.DisplayAlertAsync("Warning", MessageRepository.submittedClaimWithNoIllnessTimeV4, "OK", "Cancel");
            }
            else if (warningFlag.Equals("noIllnessTime"))
            {
                await _dialogService.DisplayAlertAsync("Warning", MessageRepository.submittedClaimWithNoIllnessTime, "OK", "Cancel");
            }
        }
        /// <summary>
        /// Part of the navigation interface; nothing is done before navigation completes.
        /// </summary>
        public void OnNavigatingTo(INavigationParameters parameters)
        {

        }
        #endregion
    }
}
