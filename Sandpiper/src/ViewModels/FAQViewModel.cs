/*
 * Backs the help topics page. On each navigation to it, the page sets the title, records a page
 * view and fetches account info to set WhiskerDocsEligibility. Pages are opened either through
 * OpenPageCommand with a page name as parameter or through a "FAQ" message carrying a name, and
 * both routes reach OpenPage and NavigateAsync. CallCommand dials a fixed phone number rather than
 * a brand-specific one.
 */
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Sandpiper.Service;
using System;
using Sandpiper.Views;
using Xamarin.Forms;
using Sandpiper.Analytics;
using Sandpiper.Service.Models;

namespace Sandpiper.ViewModels
{
    public class FAQViewModel : BindableBase, INavigationAware, INavigatedAware
    {
        readonly IPortalServiceClient _serviceClient;
        readonly INavigationService _navigationService;

        private string _title;
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                SetProperty(ref _title, value, nameof(Title));
            }
        }

        private bool _whiskerDocsEligibility;
        public bool WhiskerDocsEligibility
        {
            get
            {
                return _whiskerDocsEligibility;
            }
            set
            {
                SetProperty(ref _whiskerDocsEligibility, value, nameof(WhiskerDocsEligibility));
            }
        }


        /// <summary>
        /// The command parameter is the page name that is passed unchanged to NavigateAsync.
        /// </summary>
        public DelegateCommand<string> OpenPageCommand => new DelegateCommand<string>(OpenPage);

        public DelegateCommand CallCommand => new DelegateCommand(CallBELTALOR);

        //Constructor
        public FAQViewModel(IPortalServiceClient serviceClient, INavigationService navigationService)
        {
            _navigationService = navigationService;
            _serviceClient = serviceClient;

            // Only messages titled "FAQ" whose sender is of type FAQ and whose argument is a
            // string reach OnOpenPage.
            MessagingCenter.Subscribe<FAQ, string>(this, "FAQ", OnOpenPage);
        }

        void CallBELTALOR()
        {
            Device.OpenUri(new Uri("tel:18005550123"));
        }

        /// <summary>
        /// Drops the sender and forwards the page name, so a message and the command take the same
        /// navigation path.
        /// </summary>
        void OnOpenPage(FAQ sender, string page)
        {
            OpenPage(page);
        }

        async void OpenPage(string page)
        {
            await _navigationService.NavigateAsync(page);
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {

        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            Title = "Help Topics".ToUpper();
            GASConnect.Track_App_Page("FAQ");
            // Started without await, so OnNavigatedTo returns at once and the eligibility binding
            // updates when the lookup completes.
            GetAccountInfoAsync();
        }

        async void GetAccountInfoAsync()
        {
            // The account is fetched again on every navigation to the page, so eligibility
            // reflects the latest account info.
            var account = await _serviceClient.GetAccountInfo();
            // The comparison with true treats null, and not only false, as not eligible, and so
            // does an account that could not be read.
            WhiskerDocsEligibility = account?.EligibleForWhiskerDocs == true;
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {

        }
    }
}
