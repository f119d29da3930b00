/*
 * Shows a popup telling the user the device supports biometric login, naming it Face ID or Touch
 * ID from the type the fingerprint plugin reports. Closing it sets the
 * FingerprintAvailableNotification setting to false. Going to settings removes the popup and then
 * navigates, leaving that setting unchanged. Neither the back button nor a background tap
 * dismisses it.
 */
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;
using Prism.Navigation;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Sandpiper.Helpers;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views.Popups
{
    public partial class PopupFingerprintIsAvailablePage : PopupPage
    {
        private readonly INavigationService _navigationService;
        public PopupFingerprintIsAvailablePage(INavigationService navigationService)
        {
            InitializeComponent();
            _navigationService = navigationService;

            // The authentication type is read synchronously, so the message text is set before the
            // constructor returns.
            var type = CrossFingerprint.Current.GetAuthenticationTypeAsync().Result;
            // Any type other than Face yields "Touch".
            string biometricName = type == AuthenticationType.Face ? "Face" : "Touch";

            lblMessage.Text = $"We detect you have {biometricName} ID capabilities on this device! " +
                $"You can enable {biometricName} ID Login from the Settings page";
        }

        async void OnClose(object sender, EventArgs e)
        {
            Helpers.Settings.FingerprintAvailableNotification = false;

            await PopupNavigation.Instance.PopAsync(true);
        }
        async void GoToSettingsPage(object sender, EventArgs e)
        {
            // The popup is removed before Prism navigates by absolute URI to
            // MasterPage/NavPage/Settings.
            await PopupNavigation.Instance.PopAsync(true);
            await _navigationService.NavigateAsync("sandpiper:///MasterPage/NavPage/Settings");
        }

        /// <summary>
        /// Returning true consumes the hardware back button, and returning false ignores background
        /// taps, so only the popup's buttons close it.
        /// </summary>
        protected override bool OnBackButtonPressed() => true;
        protected override bool OnBackgroundClicked() => false;
    }
}
