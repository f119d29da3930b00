/*
 * Backs the settings page. It shows the app version and whether the device can use biometric
 * login, and lets the user turn that login off at once or start turning it on through a password
 * confirmation popup. The same popup is opened for a password change. MessagingCenter links it to
 * the settings view and the popup. The view can ask it to return to the home page or to run the
 * biometric toggle, and the popup's "Password Verified" message refreshes the toggle's label.
 */
using Sandpiper.Helpers;
using Prism.Mvvm;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Essentials;
using Sandpiper.Service;
using Sandpiper.Service.CrossPlatform;
using Prism.Commands;
using Prism.Services;
using Prism.Navigation;
using Plugin.Fingerprint;
using Sandpiper.Behaviors;
using Sandpiper.Views.Popups;

namespace Sandpiper.ViewModels
{
    public class SettingsViewModel : BindableBase
    {
        #region -- Private Variables --
        private readonly IPortalServiceClient _serviceClient;
        private readonly IAuthHandler _authHandler;
        private readonly IDependencyService _depService;
        private readonly INavigationService _navigationService;
        private readonly IPageDialogService _dialogService;
        private string _title;

        private bool _fingerprintCapabilities;
        #endregion

        #region -- Public properties --
        /// <summary>
        /// Each read builds a new command; both commands run async void methods, so their errors
        /// are not returned to the caller.
        /// </summary>
        public DelegateCommand FingerprintSettingToggledCommand => new DelegateCommand(FingerprintSettingToggledAsync);
        public DelegateCommand ChangePasswordCommand => new DelegateCommand(ChangePasswordAsync);


        private async void ChangePasswordAsync()
        {
            // The last argument sets the popup's purpose: "ChangePassword" here, "Fingerprint" in
            // FingerprintSettingToggledAsync.
            PopupPasswordConfirmationPage popupPasswordConfirmationPage = new PopupPasswordConfirmationPage(_serviceClient, _depService, _dialogService, "ChangePassword");
            await PopupNavigation.Instance.PushAsync(popupPasswordConfirmationPage, false);
        }

        /// <summary>
        /// Reads the stored setting on every get; nothing in this class raises a change
        /// notification for this property.
        /// </summary>
        public bool FingerprintLoginEnabled
        {
            get
            {
                return Settings.FingerprintLoginEnabled;
            }
        }

        public string AppVersion
        {
            get
            {
                return VersionTracking.CurrentVersion;
            }
        }

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public bool FingerprintCapabilities
        {
            get => _fingerprintCapabilities;
            set => SetProperty(ref _fingerprintCapabilities, value);
        }

        public string BiometricsToggledText
        {
            get
            {
                // Waits synchronously on the async type query at every read. Face gives "Face",
                // and any other type gives "Touch". For example, face type with login on gives
                // "Disable Face ID".
                var ftype = CrossFingerprint.Current.GetAuthenticationTypeAsync().Result == Plugin.Fingerprint.Abstractions.AuthenticationType.Face ? "Face" : "Touch";
                var fenabled = Settings.FingerprintLoginEnabled;
                return fenabled ? "Disable " + ftype + " ID" : "Enable " + ftype + " ID";
            }
        }
        #endregion

        #region -- Constructor --
        public SettingsViewModel(IPortalServiceClient serviceClient, IDependencyService depService,
            INavigationService navigationService, IPageDialogService dialogService) : base()
        {
            _serviceClient = serviceClient;
            _authHandler = depService.Get<IAuthHandler>();
            _depService = depService;
            _navigationService = navigationService;
            _dialogService = dialogService;

            // Async void: FingerprintCapabilities keeps its default false until the availability
            // check completes.
            CheckForFingerprintCapabilities();

            Title = "Settings".ToUpper();
            // Handles one ReturnToHomepage message and then unsubscribes, so this instance ignores
            // later ones.
            MessagingCenter.Subscribe<Views.Settings>(this, "ReturnToHomepage", (sender) =>
            {
                NavigationBackButtonHandler.ReturnToHomepage(_navigationService);
                MessagingCenter.Unsubscribe<Views.Settings>(this, "ReturnToHomepage");
            });
            // This subscription and the next one stay for the instance's lifetime; this one lets
            // the view start the same toggle as the command.
            MessagingCenter.Subscribe<Views.Settings>(this, "Show Password Verification", (sender) => FingerprintSettingToggledAsync());
            MessagingCenter.Subscribe<PopupPasswordConfirmationPage>(this, "Password Verified", (sender) =>
            {
                // Only the label is refreshed after verification; it rereads the setting and the
                // authentication type.
                RaisePropertyChanged("BiometricsToggledText");
            });
        }

        private async void CheckForFingerprintCapabilities() {
            var isAvailable = await CrossFingerprint.Current.IsAvailableAsync(false);
            if (isAvailable) FingerprintCapabilities = true;
            else FingerprintCapabilities = false;
        }

        #endregion

        #region -- Private methods --
        private async void FingerprintSettingToggledAsync()
        {
            // Turning login off needs no password. Turning it on only opens the popup, and this
            // branch leaves the setting unchanged.
            if (FingerprintLoginEnabled) {
                Settings.FingerprintLoginEnabled = false;
                RaisePropertyChanged("BiometricsToggledText");
            }
            else
            {
                PopupPasswordConfirmationPage popupPasswordConfirmationPage = new PopupPasswordConfirmationPage(_serviceClient, _depService, _dialogService, "Fingerprint");
                await PopupNavigation.Instance.PushAsync(popupPasswordConfirmationPage, false);
            }
        }
        #endregion
    }
}
