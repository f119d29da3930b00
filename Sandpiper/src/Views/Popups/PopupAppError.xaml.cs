/*
 * Asks the user whether to send a pending App Center crash report, with no description or
 * attachment. Submit confirms with Send and Close confirms with DontSend, and either one then
 * closes the popup. The back button and background taps do not dismiss it, so the user has to
 * answer.
 */
using Microsoft.AppCenter.Crashes;
using Microsoft.Rest;
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Services;
using Sandpiper.Service;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Sandpiper.Views.Popups
{
    public partial class PopupAppError : INavigationAware
    {
        private readonly IPortalServiceClient _serviceClient;
        private readonly IPageDialogService _dialogService;

        public PopupAppError( IPortalServiceClient serviceClient, IPageDialogService dialogService)
        {
            InitializeComponent();
            _serviceClient = serviceClient;
            _dialogService = dialogService;
        }

        void SubmiAsync(object sender, EventArgs e)
        {
            activityIndicator.IsRunning = true;
            try
            {
               
                // Tells App Center to send the crash reports it was holding back for the user's
                // answer.
                Crashes.NotifyUserConfirmation(UserConfirmation.Send);
                Crashes.SendingErrorReport += (sender1, e1) =>
                {
                };


                activityIndicator.IsRunning = false;
            }
            catch (HttpOperationException ex)
            {
                Crashes.TrackError(ex);
                activityIndicator.IsRunning = false;
            }

            // Runs after the try or the catch and is not awaited.
            PopupNavigation.Instance.PopAsync(true);
        }


        void OnClose(object sender, EventArgs e)
        {
            // Declining means the pending crash reports are not sent.
            Crashes.NotifyUserConfirmation(UserConfirmation.DontSend);
            PopupNavigation.Instance.PopAsync(true);
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {

        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {

        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {

        }

        /// <summary>
        /// Returning true swallows the back press; the false returned below keeps background taps
        /// from closing the popup.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            return false;
        }
    }
}
