/*
 * Backs the general questions page. The constructor sets the title and starts, without awaiting, a
 * lookup of the brand for the current account. That lookup's customer service phone number is put
 * into MemberCenterMessage, while IsBusy marks the wait. OpenUrlCommand opens whatever URL string
 * is passed as its parameter, and GoToAddAPetPageCommand navigates to AddAPet. With no navigation
 * callbacks, the title is set only once, when the view model is built.
 */
using System;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using Sandpiper.Services;
using Xamarin.Forms;

namespace Sandpiper.ViewModels
{
    public class GeneralQuestionsViewModel : BindableBase
    {
        readonly INavigationService _navigationService;
        readonly IPortalServiceClient _serviceClient;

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
        
        private string _memberCenterMessage;
        public string MemberCenterMessage
        {
            get
            {
                return _memberCenterMessage;
            }

            set
            {
                SetProperty(ref _memberCenterMessage, value, nameof(MemberCenterMessage));
            }
        }

        private bool _isBusy;
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }
            set
            {
                SetProperty(ref _isBusy, value, nameof(IsBusy));
            }
        }

        public DelegateCommand GoToAddAPetPageCommand => new DelegateCommand(GoToAddAPetPage);
        void GoToAddAPetPage()
        {
            // The task from NavigateAsync is not awaited, so the command returns before the
            // navigation completes.
            _navigationService.NavigateAsync("AddAPet");
        }

        public DelegateCommand<string> OpenUrlCommand => new DelegateCommand<string>(OnOpenURL);
        void OnOpenURL(string url)
        {
            // new Uri throws on a null, relative or malformed string, and this method has no
            // handler around it.
            Device.OpenUri(new Uri(url));
        }

        public GeneralQuestionsViewModel(INavigationService navigationService, IPortalServiceClient serviceClient)
        {
            // Set here in the constructor, so the title is fixed for the life of the view model.
            Title = "General Questions".ToUpper();
            _navigationService = navigationService;
            _serviceClient = serviceClient;
            // Runs without being awaited, so MemberCenterMessage appears later through its change
            // notification.
            GetContactDetails();
        }

        /// <summary>
        /// async void started from the constructor; if the brand lookup throws, the failure goes to
        /// AsyncErrorHandler, the message is never set and IsBusy is reset.
        /// </summary>
        async void GetContactDetails()
        {
            IsBusy = true;
            try
            {
                var brand = await _serviceClient.GetBrandForAccount();

                // A null CustomerServicePhone concatenates as empty, leaving the sentence ending
                // in "calling us at ".
                MemberCenterMessage = "You can add additional pets via our Member Center or by calling us at " + brand.CustomerServicePhone;
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);
            }
            IsBusy = false;

        }
    }
}
