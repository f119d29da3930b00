/*
 * Backs the home page. Each navigation to it sets the title, listens for a "Logout" message from
 * the Home page, and starts three unawaited loads: WhiskerDocs eligibility, the outstanding
 * balance and the fingerprint-login prompt. Activity starts true in the constructor, and only the
 * billing load clears it. Selecting a home item navigates to the page whose name the view passes
 * in.
 */
using Plugin.Fingerprint;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Services;
using Sandpiper.Analytics;
using Sandpiper.Behaviors;
using Sandpiper.Helpers;
using Sandpiper.Service;
using Sandpiper.Service.CrossPlatform;
using Sandpiper.Service.Models;
using Sandpiper.Views;
using Sandpiper.Views.Popups;
using System;
using System.Linq;
using Xamarin.Forms;

namespace Sandpiper.ViewModels
{
    public class HomeViewModel : BindableBase, INavigationAware
    {
        private readonly IAuthHandler _authHandler;
        private readonly IPortalServiceClient _serviceClient;
        private readonly INavigationService _navigationService;
        private readonly IPageDialogService _dialogService;

        public DelegateCommand<string> HomePageItemSelected
        {
            // Each read of the property builds a new command around the same handler.
            get => new DelegateCommand<string>(OnHomePageItemSelected);
        }



        /// <summary>
        /// The page name from the command parameter goes straight to the navigation service, and
        /// the returned task is not awaited.
        /// </summary>
        void OnHomePageItemSelected(string pageName)
        {
            _navigationService.NavigateAsync(pageName);
        }


        /// <summary>
        /// Activity is raised before the services are stored, so the view shows as busy until
        /// GetBillingStatus finishes. Any exception during setup is caught and ignored.
        /// </summary>
        public HomeViewModel(IDependencyService depService, IPortalServiceClient serviceClient, INavigationService navigationService, IPageDialogService dialogService)
        {
            try
            {
                Activity = true;
                _authHandler = depService.Get<IAuthHandler>();
                _serviceClient = serviceClient;
                _navigationService = navigationService;
                _dialogService = dialogService;
            }
            catch { }

        }


        /// <summary>
        /// The prompt appears only when the device reports fingerprint support, fingerprint login
        /// is still off, and the availability-notification setting is on.
        /// </summary>
        async void FingerprintAvailabilityNoticeAsync()
        {
            var available = await CrossFingerprint.Current.IsAvailableAsync(false);
            if (available && !Helpers.Settings.FingerprintLoginEnabled && Helpers.Settings.FingerprintAvailableNotification)
            {
                var popup = new PopupFingerprintIsAvailablePage(_navigationService);
                await PopupNavigation.Instance.PushAsync(popup, false);
            }
        }



        #region Public properties
        private string _message;
        public string Message
        {
            get { return _message; }
            set { SetProperty(ref _message, value); }
        }
        private string _title;
        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }
        private bool _activity;
        public bool Activity
        {
            get { return _activity; }
            set { SetProperty(ref _activity, value); }
        }
        private bool _hasPaymentBalance;
        public bool HasPaymentBalance
        {
            get { return _hasPaymentBalance; }
            set { SetProperty(ref _hasPaymentBalance, value); }
        }

        private bool _whiskerDocsEligibility;
        public bool WhiskerDocsEligibility
        {
            get { return _whiskerDocsEligibility; }
            set { SetProperty(ref _whiskerDocsEligibility, value); }
        }
        double _amountDue;
        public double AmountDue
        {
            get
            {
                return _amountDue;
            }
            set { SetProperty(ref _amountDue, value); }
        }

        #endregion


        #region ServiceData
        async void GetAccountData()
        {
            BrarafenContractsPortalModelAccount account = await _serviceClient.GetAccountInfo();
            // A missing account (the call failed) or a missing eligibility flag counts as not
            // eligible.
            WhiskerDocsEligibility = account?.EligibleForWhiskerDocs ?? false;

        }

        /// <summary>
        /// Season-ticket and counselor billing types never show a balance. Every other type shows
        /// the sum of what remains on its open invoices.
        /// </summary>
        async void GetBillingStatus()
        {
            try
            {
                var billingInformation = await _serviceClient.GetBillingInformation();
                var billingType = billingInformation.BillingType.Value;
                if (billingType != (int)BillingType2.SeasonTicket && billingType != (int)BillingType2.Counselor)
                {
                    var invoices = await _serviceClient.GetOpenInvoices();
                    var openInvoices = new System.Collections.Generic.List<BrarafenContractsPortalModelInvoice>();
                    foreach (var invoice in invoices.Invoices)
                    {
                        // Remaining is written onto each invoice object. For example, TotalDue 120
                        // and TotalPaid 45 give 75. With a second invoice at 0, AmountDue becomes
                        // 75 and HasPaymentBalance becomes true.
                        invoice.Remaining = invoice.TotalDue.Value - invoice.TotalPaid.Value;
                        openInvoices.Add(invoice);
                    }
                    // With no open invoices AmountDue is reset to zero, so HasPaymentBalance below
                    // clears once everything is paid.
                    AmountDue = openInvoices.Sum(o => o.Remaining);

                    HasPaymentBalance = AmountDue > 0;
                }
                else
                {
                    HasPaymentBalance = false;
                }
                // Activity is cleared on both the success and the failure path, so the busy state
                // ends even when a service call throws.
                Activity = false;

            }
            catch
            {

                Activity = false;
            }
        }

        #endregion



        #region ViewLifecycle
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            // Leaving the page drops the logout subscription made in OnNavigatedTo, so a
            // "Logout" from Home is not handled by this instance until it is navigated to again.
            MessagingCenter.Unsubscribe<Home>(this, "Logout");
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {


            Title = "WELCOME";
            // The handler removes its own subscription only when the logout succeeds, so a
            // cancelled logout leaves it listening.
            MessagingCenter.Subscribe<Home>(this, "Logout", async sender => {
                var loggedOut = await NavigationBackButtonHandler.LogOut(_navigationService, _dialogService);
                if (loggedOut) MessagingCenter.Unsubscribe<Home>(this, "Logout");
            });
            // These three calls are async void and run concurrently, so their results can arrive
            // in any order after this method returns.
            GetAccountData();
            GetBillingStatus();
            FingerprintAvailabilityNoticeAsync();

            // The page view is tracked on every navigation to the page, including returns from
            // other pages.
            GASConnect.Track_App_Page("Home Page");

        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
        }
        #endregion

    }
}
