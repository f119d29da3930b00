/*
 * Drives the app's side menu. It builds a fixed list of ten NavigationItem entries, each with an
 * icon character, the "icon-font" font and the iconColor resource, and it turns a selection into
 * Prism navigation. Picking an item navigates to its NavigationPath, except Log Out, which has no
 * path and instead navigates to an absolute MainPage URI with a LoggedOut parameter. Each time the
 * menu page is navigated to, the account is fetched again to rebuild the greeting.
 */
using System.Collections.Generic;
using System.Linq;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Sandpiper.Models;
using Sandpiper.Service;
using Sandpiper.Service.CrossPlatform;
using Xamarin.Forms;

namespace Sandpiper.ViewModels
{
    public class MasterPageViewModel : BindableBase, INavigationAware
    {
        private readonly INavigationService _navigationService;
        private readonly IAuthHandler _authHandler;
        private readonly IPortalServiceClient _serviceClient;

        private string _welcomeMessage;
        public string WelcomeMessage
        {
            get => _welcomeMessage;
            set => SetProperty(ref _welcomeMessage, value);
        }

        private NavigationItem _selectedPage;
        public NavigationItem SelectedPage
        {
            get => _selectedPage;
            set => SetProperty(ref _selectedPage, value);
        }

        /// <summary>
        /// Both commands are rebuilt on every read of their property, and neither has a CanExecute
        /// delegate.
        /// </summary>
        public DelegateCommand<NavigationItem> OnItemSelectedCommand => new DelegateCommand<NavigationItem>(OnItemSelectedAsync);
        public DelegateCommand ContactUsCommand => new DelegateCommand(OnContactUs);

        /// <summary>
        /// Starts navigation without awaiting it, so the command returns at once.
        /// </summary>
        private void OnContactUs()
        {
            _navigationService.NavigateAsync("NavPage/ContactUs");
        }

        /// <summary>
        /// A null item is ignored. Log Out is recognised by its DisplayName, so renaming that entry
        /// in GetPageItems would send it down the normal path with a null NavigationPath.
        /// </summary>
        private async void OnItemSelectedAsync(NavigationItem item)
        {
            if (item != null)
            {
                if (item.DisplayName == "Log Out")
                {
                    NavigationParameters navParams = new NavigationParameters();
                    navParams.Add("LoggedOut", true);
                    // The absolute URI makes Prism replace the whole navigation stack with
                    // NavPage/MainPage, and the LoggedOut flag travels in the navigation
                    // parameters.
                    await _navigationService.NavigateAsync("sandpiper:///NavPage/MainPage", navParams);
                    return;
                }
                // The selection is cleared before navigating, so SelectedPage is null when the
                // next page opens.
                SelectedPage = null;
                await _navigationService.NavigateAsync(item.NavigationPath);
            }
        }


        private List<NavigationItem> _navigationItems;
        public List<NavigationItem> NavigationItems
        {
            get => _navigationItems;
            set => SetProperty(ref _navigationItems, value);
        }

        public MasterPageViewModel(INavigationService navigationService, IDependencyService depService, IPortalServiceClient serviceClient)
        {
            _navigationService = navigationService;
            // IAuthHandler is resolved through the dependency service rather than being injected
            // as a constructor parameter.
            _authHandler = depService.Get<IAuthHandler>();
            _serviceClient = serviceClient;
            // The menu is built during construction, so the color resources must already be
            // present in Application.Current.Resources.
            GetPageItems();
        }

        /// <summary>
        /// Sets the menu's WelcomeMessage from the account; called when the menu is navigated to.
        /// Without the account (no connection) the greeting has no name.
        /// </summary>
        private async void GetAccountData()
        {
            Service.Models.BrarafenContractsPortalModelAccount account = await _serviceClient.GetAccountInfo();
            WelcomeMessage = "Hello " + account?.FirstName;
        }

        /// <summary>
        /// Copies every application resource whose key contains "Color" (a case-sensitive match)
        /// into a new dictionary. GetPageItems then looks up "iconColor" by its exact key, which
        /// throws KeyNotFoundException if that resource is missing.
        /// </summary>
        private Dictionary<string, object> GetColors()
        {
            Dictionary<string, object> colors = new Dictionary<string, object>();
            var resources = Application.Current.Resources;
            foreach (var entry in resources)
            {
                if (entry.Key.Contains("Color"))
                {
                    colors.Add(entry.Key, entry.Value);
                }
            }
            return colors;
        }

        private void GetPageItems()
        {
            Dictionary<string, object> colors = GetColors();
            // A new list is assigned first, which raises the change once. The later Add calls
            // modify that list in place and raise no further notification.
            NavigationItems = new List<NavigationItem>();
            // Icon is a single character rendered in the "icon-font" font; every entry uses the
            // same iconColor resource.
            NavigationItems.Add(new NavigationItem()
            {
                DisplayName = "Home",
                Icon = "`",
                FontName = "icon-font",
                Color = colors["iconColor"],
                NavigationPath = "NavPage/Home"
            });
            NavigationItems.Add(new NavigationItem()
            {
                DisplayName = "Claims",
                FontName = "icon-font",
                Icon = "v",
                Color = colors["iconColor"],
                NavigationPath = "NavPage/ClaimStatus"
            });
            NavigationItems.Add(new NavigationItem()
            {
                DisplayName = "Pet & Policy Info",
                FontName = "icon-font",
                Icon = "X",
                Color = colors["iconColor"],
                NavigationPath = "NavPage/Pets"
            });
            NavigationItems.Add(new NavigationItem()
            {
                DisplayName = "Billing",
                FontName = "icon-font",
                Icon = "B",
                Color = colors["iconColor"],
                NavigationPath = "NavPage/Billing"
            });
            NavigationItems.Add(new NavigationItem()
            {
                DisplayName = "My Info",
                FontName = "icon-font",
                Icon = "y",
                Color = colors["iconColor"],
                NavigationPath = "NavPage/Account"
            });
            NavigationItems.Add(new NavigationItem()
            {
                DisplayName = "Vet Finder",
                FontName = "icon-font",
                Icon = "K",
                Color = colors["iconColor"],
                NavigationPath = "NavPage/Vet"
            });
            NavigationItems.Add(new NavigationItem()
            {
                DisplayName = "Contact Us",
                FontName = "icon-font",
                Icon = "q",
                Color = colors["iconColor"],
                NavigationPath = "NavPage/ContactUs"
            });
            NavigationItems.Add(new NavigationItem()
            {
                DisplayName = "Help Topics",
                FontName = "icon-font",
                Icon = "?",
                Color = colors["iconColor"],
                NavigationPath = "NavPage/FAQ"
            });
            NavigationItems.Add(new NavigationItem()
            {
                DisplayName = "Settings",
                FontName = "icon-font",
                Icon = "f",
                Color = colors["iconColor"],
                NavigationPath = "NavPage/Settings"
            });
            // Log Out has no NavigationPath. OnItemSelectedAsync handles it by name before any
            // path is used.
            NavigationItems.Add(new NavigationItem()
            {
                DisplayName = "Log Out",
                FontName = "icon-font",
                Icon = "w",
                Color = colors["iconColor"]
            });
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            
        }

        /// <summary>
        /// The account is fetched on every arrival, so the greeting is rebuilt each time the menu
        /// is shown again.
        /// </summary>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            GetAccountData();
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
            
        }
    }
}
