/*
 * Asks the user to re-enter their password and checks it with the portal before enabling
 * fingerprint login or opening the change-password popup. The username comes from credentials held
 * by the auth handler. On success the stored credentials are replaced, App.AuthToken is updated,
 * and the flow branches on the type string. A null response shows a network alert, while a refusal
 * reveals the inline error label. The back button and background taps do not close the popup.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Auth;

using Prism.Services;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

using Sandpiper.Service;
using Sandpiper.Service.CrossPlatform;
using Microsoft.Rest;
using Sandpiper.Service.Models;

namespace Sandpiper.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupPasswordConfirmationPage : PopupPage
    {
        private readonly IPortalServiceClient _serviceClient;
        /// <summary>
        /// Resolved once from the dependency service in the constructor.
        /// </summary>
        private readonly IAuthHandler _authHandler;
        /// <summary>
        /// Kept only to pass on to the change-password popup.
        /// </summary>
        private readonly IDependencyService _depService;
        private readonly IPageDialogService _dialogService;
        private readonly string _type = string.Empty;
        /// <summary>
        /// Prompt text picked from the type in the constructor.
        /// </summary>
        private readonly string PasswordLanguage;


        // _type is either "Fingerprint" or "ChangePassword"; the user's current password is verified.

        public PopupPasswordConfirmationPage(IPortalServiceClient serviceClient, IDependencyService depService, IPageDialogService dialogService, string type)
        {
            InitializeComponent();

            _serviceClient = serviceClient;
            _authHandler = depService.Get<IAuthHandler>();
            _depService = depService;
            _dialogService = dialogService;
            _type = type;
            // Any type other than exactly "ChangePassword" gets the fingerprint prompt; type must
            // not be null, since Equals is called on it.
            if (_type.Equals("ChangePassword"))
            {
                PasswordLanguage = "Please enter your current password";
            }
            else //fingerprint enrollment
            {
                PasswordLanguage = "Please enter your password";
            }
            lblPassword.Text = PasswordLanguage;
            lblpasswordFailureErrorMessage.IsVisible = false;
        }

        private async void OnClose(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync(true);
        }

        private async void VerifyPasswordAsync(object sender, EventArgs e)
        {
            // Hides the error left by a previous attempt.
            lblpasswordFailureErrorMessage.IsVisible = false;
            // Empty when nothing is stored, so Authorize is still called, with an empty username.
            string userName = GetUsername();
            var authRequest = new BrarafenContractsPortalModelAuthorizationRequest
            {
                Username = userName,
                Password = passwordEntry.Text
            };

            activityIndicator.IsRunning = true;
            var authResponse = await _serviceClient.Authorize(authRequest);

            // Both a null response and a null or false Authorized fail this test; the null
            // response is split off below.
            if (authResponse?.Authorized is true)
            {
                // Save the account in Keychain/Keystore
                _authHandler.DeleteCredentials();
                // Deleting first means the save starts from no stored account.
                _authHandler.SaveCredentialsForFingerprint(userName, authResponse.AuthToken, passwordEntry.Text);

                // A type matching neither branch saves credentials but leaves the popup open.
                if (_type == "Fingerprint")
                {
                    Helpers.Settings.FingerprintLoginEnabled = true;
                    App.AuthToken = authResponse.AuthToken;
                    MessagingCenter.Send(this, "Password Verified");
                    await PopupNavigation.Instance.PopAsync();
                }
                else if (_type == "ChangePassword")
                {
                    App.AuthToken = authResponse.AuthToken;
                    // Receives the password just verified together with the same services.
                    var page = new PopupChangePasswordPage(_serviceClient, _depService, _dialogService, authRequest.Password);
                    // Pops this popup before pushing the next, so they are not stacked.
                    await PopupNavigation.Instance.PopAsync();
                    await PopupNavigation.Instance.PushAsync(page,false);
                }
            }
            else if (authResponse == null)
            {
                // No response means the call failed (network or server error), not a wrong
                // password.
                await _dialogService.DisplayAlertAsync("Error", MessageRepository.NetworkError, "OK");
            }
            else
            {
                lblpasswordFailureErrorMessage.IsVisible = true;
            }
            // Runs after every branch, including after the alert is dismissed.
            activityIndicator.IsRunning = false;
        }

        private string GetUsername()
        {
            var userAccount = _authHandler.RetrieveCredentials();
            if (userAccount != null)
            {
                if (!string.IsNullOrEmpty(userAccount.Username))
                {
                    return userAccount.Username;
                }
            }

            // Returns an empty string, not null, when no username is stored.
            return string.Empty;
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the back press, so the popup stays open.
            return true;
        }

        // Invoked when background is clicked
        protected override bool OnBackgroundClicked()
        {
            // Returning false keeps the popup open.
            return false;
        }
    }
}
