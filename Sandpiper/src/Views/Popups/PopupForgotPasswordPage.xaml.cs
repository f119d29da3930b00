/*
 * Popup that asks the portal service to send a password reset for the typed email. The retrieve
 * button is enabled only while the entry text contains both "@" and ".". Pressing it hides both
 * result messages, starts the activity indicator and sends the request. A success status shows the
 * success message. An HttpOperationException shows the response body as the error text, and any
 * other exception goes to AsyncErrorHandler. The Prism navigation callbacks do nothing, and the
 * popup closes only through its close button.
 */
using Newtonsoft.Json;
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using Sandpiper.Services;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views.Popups
{
    public partial class PopupForgotPasswordPage : PopupPage, INavigationAware
    {
        private readonly IPortalServiceClient _serviceClient;
        private readonly IPageDialogService _dialogService;
        public PopupForgotPasswordPage(IPortalServiceClient serviceClient, IPageDialogService dialogService)
		{
			InitializeComponent();
            _serviceClient = serviceClient;
            _dialogService = dialogService;
		}

        private async void RetrievePasswordAsync(object sender, EventArgs e)
        {
            // Both messages are hidden first so that a retry never shows the result of the
            // previous attempt.
            forgotPasswordFailureErrorMessage.IsVisible = false;
            forgotPasswordSuccessMessage.IsVisible = false;
            activityIndicator.IsRunning = true;

            try
            {
                var request = new BrarafenContractsPortalModelForgotPasswordRequest(Email.Text);
                var response = await _serviceClient.ForgetPassword(request);
                // Only a success status stops the indicator on this path and reveals the success
                // message.
                if (response.Response.IsSuccessStatusCode)
                {
                    activityIndicator.IsRunning = false;
                    forgotPasswordSuccessMessage.IsVisible = true;
                }
            }
            catch (Microsoft.Rest.HttpOperationException ex)
            {
                activityIndicator.IsRunning = false;
                forgotPasswordFailureErrorMessage.IsVisible = true;
                // The raw response body from the portal is shown to the user as the error.
                forgotPasswordFailureErrorMessage.Text = ex.Response.Content;
            }
            catch (Exception ex)
            {
                // Any other failure, e.g. no connection, only stops the indicator.
                activityIndicator.IsRunning = false;
                AsyncErrorHandler.HandleException(ex);
            }
        }

        private void Entry_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (Email.Text.Length > 0 && Email.Text.Contains("@") && Email.Text.Contains("."))
            {
                retrievePasswordBtn.IsEnabled = true;
            }
            else
            {
                retrievePasswordBtn.IsEnabled = false;
            }
        }

        private void OnClose(object sender, EventArgs e) => PopupNavigation.Instance.PopAsync(true);
        
        /// <summary>
        /// The INavigationAware members are implemented with empty bodies.
        /// </summary>
        public void OnNavigatedFrom(INavigationParameters parameters) { }
        public void OnNavigatedTo(INavigationParameters parameters) { }
        public void OnNavigatingTo(INavigationParameters parameters) { }

        /// <summary>
        /// The hardware back button is consumed and background taps are ignored, so closing needs
        /// the close button.
        /// </summary>
        protected override bool OnBackButtonPressed() => true;
        protected override bool OnBackgroundClicked() => false;

    }
}
