/*
 * The view model behind the login screen holds the bound username and password, sends a portal
 * authorization request, stores the credentials through the platform auth handler and navigates
 * home on success. On arrival, OnNavigatedTo reads the "LoggedOut" and "Email" parameters, fills
 * in the stored username and may start a biometric prompt. If that check passes, the stored
 * username and password are filled back in and Login runs, which starts Authorize without awaiting
 * it. JustLoggedOut is state shared by both paths: it stops the automatic prompt and stops the
 * password from being saved for biometric reuse.
 */
using AsyncAwaitBestPractices;
using AsyncAwaitBestPractices.MVVM;
using Microsoft.AppCenter.Crashes;
using Plugin.Fingerprint;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Services;
using Sandpiper.Analytics;
using Sandpiper.Helpers;
using Sandpiper.Service.CrossPlatform;
using Sandpiper.Service.Models;
using Sandpiper.Services;
using Sandpiper.Views.Popups;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Xamarin.Auth;
using Xamarin.Forms;

namespace Sandpiper.ViewModels
{
    public class MainPageViewModel : BindableBase, INavigatedAware
    {
        #region ViewModel Binding Fields
        private readonly IPageDialogService _dialogService;
        private readonly INavigationService _navigationService;
        private readonly IAuthHandler _authHandler;
        private readonly Service.IPortalServiceClient _serviceClient;
        private string _title;
        private bool _logging;
        private string _userName;
        private string _password;
        private string _message;
        private bool _isBusy;
        /// <summary>
        /// Only OnNavigatedTo changes this after construction, and only when a "LoggedOut"
        /// parameter is passed, so a true value lasts across later arrivals that carry no such
        /// parameter.
        /// </summary>
        private bool _justLoggedOut;
        #endregion

        #region ViewModel Bindings
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public bool Logging
        {
            get => _logging;
            set => SetProperty(ref _logging, value);
        }
        public string UserName
        {
            get => _userName;
            set => SetProperty(ref _userName, value);
        }
        public string Password
        {
            get => _password;
            set => SetProperty(ref _password, value);
        }
        public string Message
        {
            get => _message;
            set => SetProperty(ref _message, value);
        }
        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }
        public bool JustLoggedOut
        {
            get => _justLoggedOut;
            set => SetProperty(ref _justLoggedOut, value);
        }

        /// <summary>
        /// Each read of these command properties builds a new command object.
        /// </summary>
        public IAsyncCommand ForgotPasswordCommand => new AsyncCommand(ForgotPasswordAsync);
        public IAsyncCommand CheckForFingerPrintCommand => new AsyncCommand(async () =>
        {
            await CheckForFingerprint();
        });

        public IAsyncCommand GoTestPictureCommand => new AsyncCommand(async () =>
        {
            await _navigationService.NavigateAsync("FAQ");
        });

        /// <summary>
        /// ObservesProperty re-checks CanLogin whenever UserName or Password raises a change, so
        /// the command is enabled only while both hold non-whitespace text; for example, a UserName
        /// of "a" with a Password of " " leaves it disabled.
        /// </summary>
        public DelegateCommand LoginCommand =>
            new DelegateCommand(Login, CanLogin)
            .ObservesProperty(() => UserName)
            .ObservesProperty(() => Password);

        public DelegateCommand GetQuoteCommand => new DelegateCommand(OnGetQuote);

        public IAsyncCommand RegisterCommand => new AsyncCommand(async () =>
        {
            await _navigationService.NavigateAsync("Register");
        });

        public IAsyncCommand ContactUsCommand => new AsyncCommand(async () =>
        {
            await _navigationService.NavigateAsync("ContactUs");
        });
        #endregion

        #region Constructor
        public MainPageViewModel(IPageDialogService dialogService, INavigationService navigationService, IDependencyService depService, Service.IPortalServiceClient serviceClient)
        {
            _dialogService = dialogService;
            _navigationService = navigationService;
            _authHandler = depService.Get<IAuthHandler>();
            _serviceClient = serviceClient;
            // Starts false; arriving with "LoggedOut" sets it.
            JustLoggedOut = false;
        }
        #endregion

        #region Command Methods
        /// <summary>
        /// Opens the forgot-password popup without animation. If that fails, the error is reported
        /// and an error popup is tried instead; a second failure is only reported, so no exception
        /// leaves this method.
        /// </summary>
        private async Task ForgotPasswordAsync()
        {
            try
            {
                var page = new PopupForgotPasswordPage(_serviceClient, _dialogService);
                await PopupNavigation.Instance.PushAsync(page, false);
                page = null;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);

                try
                {
                    var page = new PopupAppError(_serviceClient, _dialogService);
                    await PopupNavigation.Instance.PushAsync(page, false);
                    page = null;
                }
                catch (Exception ex2)
                {
                    Crashes.TrackError(ex2);
                }
            }
        }

        private async Task CheckForFingerprint()
        {
            // Uses the label "Face" only when the device reports face authentication, and "Touch"
            // for every other type; with a PetInsuranceName resource of X, the prompt reads Face
            // ID for "X".
            var authType = CrossFingerprint.Current.GetAuthenticationTypeAsync().GetAwaiter().GetResult() == Plugin.Fingerprint.Abstractions.AuthenticationType.Face ? "Face" : "Touch";
            var petInsuranceName = Application.Current.Resources["PetInsuranceName"].ToString();
            var result = await CrossFingerprint.Current.AuthenticateAsync(authType + " ID for \"" + petInsuranceName + "\"");

            if (result.Authenticated)
            {
                // With no stored credentials nothing is filled in and no login happens.
                var creds = _authHandler.RetrieveCredentials();

                if (creds != null)
                {
                    if (!string.IsNullOrEmpty(creds.Username))
                        UserName = creds.Username;

                    // Credentials saved without a Password entry do not fill in the password.
                    if (creds.Properties.TryGetValue("Password", out var password) && !string.IsNullOrEmpty(password))
                        Password = password;

                    // Login is called directly, so CanLogin is not consulted; if no username was
                    // stored, UserName keeps the value GetUsername set on arrival.
                    Login();
                }

                creds = null;
            }
        }

        private void Login()
        {
            // The request takes the bound values as they are at this moment, plus the brand
            // abbreviation from the application resources.
            var req = new BrarafenContractsPortalModelAuthorizationRequest()
            {
                Username = UserName,
                Password = Password,
                BrandName = Application.Current.Resources["BrandAbbr"].ToString()
            };

            // Passing false makes the continuation after the await run without the captured
            // context. Login returns before authorization finishes, and any exception is shown as
            // the inner exception's message when there is one, otherwise as the outer message.
            Authorize(req).SafeFireAndForget(false, ex => _dialogService.DisplayAlertAsync("Error", (ex.InnerException ?? ex).Message, "OK"));
        }

        private bool CanLogin()
        {
            return !string.IsNullOrWhiteSpace(UserName) && !string.IsNullOrWhiteSpace(Password);
        }

        private void OnGetQuote()
        {
            // Analytics
            GASConnect.Track_App_Event(GAEventCategory.GetQuote, "GetQuote");

            Device.OpenUri(new Uri(Application.Current.Resources["QuotingWebsiteURL"].ToString()));
        }

        /// <summary>
        /// There are three outcomes: a null response shows the network error, an Authorized value
        /// that is null or false shows the login failure, and true stores the credentials and token
        /// and navigates home. Exceptions from the service call pass to the caller, but the finally
        /// block still clears IsBusy.
        /// </summary>
        public async Task Authorize(BrarafenContractsPortalModelAuthorizationRequest request)
        {
            IsBusy = true;
            try
            {
                var response = await _serviceClient.Authorize(request);

                if (response != null)
                {
                    if (response.Authorized.HasValue && response.Authorized.Value)
                    {
                        // Existing stored credentials are removed before the new ones are saved
                        // below.
                        _authHandler.DeleteCredentials();

                        // When the settings plugin is unsupported, the fingerprint setting cannot
                        // be read, so only the username and token are saved.
                        if (Plugin.Settings.CrossSettings.IsSupported)
                        {
                            // The password is kept for a later biometric login only when that
                            // setting is on and this visit did not follow a logout.
                            if (Settings.FingerprintLoginEnabled && !JustLoggedOut)
                            {
                                _authHandler.SaveCredentialsForFingerprint(UserName, response.AuthToken, Password);
                            }else {
                                _authHandler.SaveCredentials(UserName, response.AuthToken);
                            }
                        }
                        else
                        {
                            _authHandler.SaveCredentials(UserName, response.AuthToken);
                        }

                        App.AuthToken = response.AuthToken;

                        // Navigation is moved to the main thread because the await above may have
                        // resumed on another thread.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            // The absolute URI replaces the navigation stack with the MasterPage,
                            // NavPage and Home chain.
                            await _navigationService.NavigateAsync("sandpiper:///MasterPage/NavPage/Home");
                        });
                    }
                    else
                        await _dialogService.DisplayAlertAsync("Error", MessageRepository.LoginFailed, "OK");

                }
                else
                {
                    await _dialogService.DisplayAlertAsync("Error", MessageRepository.NetworkError, "OK");
                }
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

        #region INavigatedAware Implementation
        /// <summary>
        /// Sets the title, records the page view, then applies the logout flag before deciding
        /// whether to prompt, because the prompt depends on it.
        /// </summary>
        void INavigatedAware.OnNavigatedTo(INavigationParameters parameters)
        {
            Title = "Bramblecrest Companion Cover";

            // Analytics
            GASConnect.Track_App_Page("MainPage");

            if (parameters.ContainsKey("LoggedOut"))
            {
                // The cast expects a bool value; when the key is absent the flag keeps its earlier
                // value.
                JustLoggedOut = (bool)parameters["LoggedOut"];
            }

            if (Settings.FingerprintLoginEnabled && !JustLoggedOut)
            {
                // Execute does not wait for the prompt, so the rest of this method runs while the
                // prompt is still open.
                CheckForFingerPrintCommand.Execute(null);
            }

            // Runs after the biometric command starts, so the stored username is shown while the
            // prompt is open; it returns an empty string when nothing is stored. A new login coming
            // back from Register brings its email instead.
            UserName = GetUsername();
            // An email passed in the parameters replaces the stored username.
            if (parameters.ContainsKey("Email"))
            {
                UserName = (string)parameters["Email"];
            }
        }

        /// <summary>
        /// Returns the stored username, or an empty string when no credentials are stored or the
        /// stored username is empty.
        /// </summary>
        private string GetUsername()
        {
            var credentials = _authHandler.RetrieveCredentials();

            if (credentials != null)
            {
                if (!string.IsNullOrEmpty(credentials.Username))
                {
                    return credentials.Username;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Nothing needs to happen when leaving the page.
        /// </summary>
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }
        #endregion
    }
}
