/*
 * Backs a portal registration form. Bound text properties feed a Prism command, and its enabled
 * state is recomputed whenever the observed fields change. Running the command checks that the
 * email and password pairs match, builds a create-user request and sends it through the injected
 * portal client, reporting outcomes through the dialog service. A 201 Created status arriving in
 * the caught HTTP exception is handled as success: it shows a success alert and navigates back,
 * passing the email along. Cancel just navigates back.
 */
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Sandpiper.Analytics;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using System;
using System.Net;

namespace Sandpiper.ViewModels
{
	public class RegisterViewModel : BindableBase, INavigationAware
    {
        #region Properties
        /// <summary>
        /// Sends the registration request in OnRegisterAsync.
        /// </summary>
        private readonly IPortalServiceClient _serviceClient;
        private readonly INavigationService _navigationService;
        private readonly IPageDialogService _dialogService;
        private string _title;
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        private string _email;
        public string Email
        {
            get => _email;
            set => SetProperty(ref _email, value);
        }

        private string _confirmEmail;
        public string ConfirmEmail
        {
            get => _confirmEmail;
            set => SetProperty(ref _confirmEmail, value);
        }

        private string _password;
        public string Password
        {
            get => _password;
            set => SetProperty(ref _password, value);
        }

        private string _confirmPassword;
        public string ConfirmPassword
        {
            get => _confirmPassword;
            set => SetProperty(ref _confirmPassword, value);
        }

        private string _accountNumber;
        public string AccountNumber
        {
            get => _accountNumber;
            set => SetProperty(ref _accountNumber, value);
        }

        private string _last4Billing;
        public string Last4Billing
        {
            get => _last4Billing;
            set => SetProperty(ref _last4Billing, value);
        }

        private string _zipcode;
        public string Zipcode
        {
            get => _zipcode;
            set => SetProperty(ref _zipcode, value);
        }

        /// <summary>
        /// Set to true when registration starts and set back to false before each alert that
        /// OnRegisterAsync shows.
        /// </summary>
        private bool _activity;
        public bool Activity
        {
            get => _activity;
            set => SetProperty(ref _activity, value);
        }

        private bool _validInput;
        public bool ValidInput
        {
            get => _validInput;
            set => SetProperty(ref _validInput, value);
        }

        public DelegateCommand CancelCommand
        {
            // Each read of this property builds a new DelegateCommand instance.
            get => new DelegateCommand(OnCancel);
        }

        private void OnCancel()
        {
            _navigationService.GoBackAsync();
        }

        public DelegateCommand RegisterCommand
        {
            // ObservesProperty re-raises CanExecuteChanged when any listed property changes.
            // Last4Billing is neither observed nor required by CanRegister, so it can stay empty
            // without disabling the button.
            get => new DelegateCommand(OnRegisterAsync, CanRegister)
                    .ObservesProperty(() => Email)
                    .ObservesProperty(() => ConfirmEmail)
                    .ObservesProperty(() => Password)
                    .ObservesProperty(() => ConfirmPassword)
                    .ObservesProperty(() => AccountNumber)
                    .ObservesProperty(() => Zipcode);
        }

        /// <summary>
        /// All six observed fields must contain non-whitespace text and Zipcode must be longer than
        /// four characters. For example, "1234" has length 4 and fails, while "12345" passes.
        /// Whitespace-only input counts as empty.
        /// </summary>
        private bool CanRegister()
        {
            bool validate = false;
            if(!string.IsNullOrWhiteSpace(Email) && !string.IsNullOrWhiteSpace(ConfirmEmail) && !string.IsNullOrWhiteSpace(Password) &&
                !string.IsNullOrWhiteSpace(ConfirmPassword) && !string.IsNullOrWhiteSpace(AccountNumber) && !string.IsNullOrWhiteSpace(Zipcode) &&
                Zipcode.Length > 4)
            {
                validate = true;
            }

            return validate;
        }

        /// <summary>
        /// Returns void so that it fits DelegateCommand's Action signature. The pair checks run
        /// before any network call, so a mismatch never reaches the service.
        /// </summary>
        private async void OnRegisterAsync()
        {
            Activity = true;
            if(Email != ConfirmEmail)
            {
                Activity = false;
                await _dialogService.DisplayAlertAsync("Error", MessageRepository.EmailMismatch, "OK");
                return;
            }   

            if(Password != ConfirmPassword)
            {
                Activity = false;
                await _dialogService.DisplayAlertAsync("Error", MessageRepository.PasswordMismatch, "OK");
                return;
            }

            // SentFrom is a fixed value. Last4DigitsOnAccountInfo is copied as is and may be null
            // or empty, because no check requires it.
            var request = new BrarafenContractsPortalModelCreateUserRequest()
            {
                SentFrom = "CustomerPortal",
                Zipcode = Zipcode,
                AccountNumber = AccountNumber,
                Last4DigitsOnAccountInfo = Last4Billing,
                LogonName = Email,
                Password = Password
            };

            try
            {
                await _serviceClient.RegisterForPortal(request);
            }
            catch (Microsoft.Rest.HttpOperationException e)
            {
                // Any status other than 201 shows the raw response content as the error text.
                if (e.Response.StatusCode != HttpStatusCode.Created)
                {
                    Activity = false;
                    await _dialogService.DisplayAlertAsync("Error", e.Response.Content, "OK");
                }
                else
                {
                    Activity = false;
                    await _dialogService.DisplayAlertAsync("Success", MessageRepository.RegistrationSuccessfull, "OK");
                    var navParams = new NavigationParameters();
                    // Under the "Email" key, the page being returned to can read the registered
                    // address from its navigation parameters.
                    navParams.Add("Email", Email);
                    await _navigationService.GoBackAsync(navParams);
                }
            }
        }
        #endregion

        #region constructor
        public RegisterViewModel(IPortalServiceClient serviceClient, INavigationService navigationService, IPageDialogService dialogService)
        {
            // This is the only assignment of ValidInput in the code shown.
            ValidInput = false;
            _serviceClient = serviceClient;
            _navigationService = navigationService;
            _dialogService = dialogService;
        }
        #endregion

        #region
        public void OnNavigatedFrom(INavigationParameters parameters)
        {            
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            // Records a page view on every arrival, before the title is set.
            GASConnect.Track_App_Page("Pets");

            Title = "REGISTER";
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
        }
        #endregion
    }
}
