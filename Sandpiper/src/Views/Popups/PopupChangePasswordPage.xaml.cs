/*
 * Changes the signed-in user's password from a popup. The caller supplies the current password,
 * and the popup collects the new one twice. When the two entries match, it sends a change request
 * through the portal client, shows a success alert and closes. A server error keeps the popup open
 * and shows the response body. A mismatch is reported without calling the server.
 */
using Prism.Services;
using Rg.Plugins.Popup.Services;
using Sandpiper.Service;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Sandpiper.Service.Models;
using Microsoft.Rest;
using Sandpiper.Service.CrossPlatform;

namespace Sandpiper.Views.Popups
{
    public partial class PopupChangePasswordPage
    {
        private readonly IPortalServiceClient _serviceClient;
        private readonly IAuthHandler _authHandler;
        private readonly IPageDialogService _dialogService;
        /// <summary>
        /// Supplied by the opener and sent as the current password; the popup never asks the user
        /// for it.
        /// </summary>
        private string _oldPassword;

        public PopupChangePasswordPage(IPortalServiceClient serviceClient, IDependencyService depService, IPageDialogService dialogService, string oldPassword)
        {
            InitializeComponent();
            _serviceClient = serviceClient;
            // Resolved once from the dependency service at construction.
            _authHandler = depService.Get<IAuthHandler>();
            _dialogService = dialogService;
            _oldPassword = oldPassword;
        }

        async void OnClose(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync(true);
        }

        async void ChangePasswordAsync(object sender, EventArgs e)
        {
            lblpasswordChangeFailureErrorMessage.IsVisible = false;
            activityIndicator.IsRunning = true;
            // An exact ordinal comparison: two empty or two null entries count as a match, and the
            // request is sent with that value.
            if (passwordEntry.Text == passwordConfirmEntry.Text)
            {
                try
                {
                    var passwordChangeRequest = new BrarafenContractsPortalModelPasswordChangeRequest
                    {
                        Password = _oldPassword,
                        NewPassword = passwordEntry.Text
                    };
                    // The alert and the close only happen after this call succeeds.
                    await _serviceClient.ChangePassword(passwordChangeRequest);
                    activityIndicator.IsRunning = false;
                    await this._dialogService.DisplayAlertAsync("Success", "Password updated!", "OK");
                    await PopupNavigation.Instance.PopAsync(true);
                }
                catch (HttpOperationException hoex)
                {
                    activityIndicator.IsRunning = false;
                    // Shows the server's raw response body as the error; exceptions of other types
                    // are not caught here.
                    lblpasswordChangeFailureErrorMessage.Text = hoex.Response.Content;
                    lblpasswordChangeFailureErrorMessage.IsVisible = true;
                }
            }
            else
            {
                activityIndicator.IsRunning = false;
                lblpasswordChangeFailureErrorMessage.Text = "Passwords do not match!";
                lblpasswordChangeFailureErrorMessage.IsVisible = true;
            }
        }

        /// <summary>
        /// The back button and background taps do not close the popup; only OnClose or a successful
        /// change does.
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
