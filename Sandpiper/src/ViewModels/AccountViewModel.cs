/*
 * Backs the account page with contact, account, billing and claim-deposit details from the portal
 * service, exposed as bindable properties. Each arrival on the page calls GetAccountDetails, which
 * awaits four service loads in turn and then builds the name-and-address and email-and-phone
 * lines. The third-party-payment text arrives separately, through a call that is not awaited. The
 * loads turn raw results into paired or exclusive flags, such as paperless versus mail or the
 * payment type, and into FormattedString sentences whose second span is bold. Commands and their
 * toggle variants open the update screens, passing the current contact or flags as navigation
 * parameters.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Sandpiper.Behaviors;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using Sandpiper.Services;
using Sandpiper.Views;
using Xamarin.Forms;

namespace Sandpiper.ViewModels
{
    /// <summary>
    /// Properties go through BindableBase.SetProperty, which raises change notification only when
    /// the new value differs from the stored one.
    /// </summary>
    public class AccountViewModel : BindableBase, INavigationAware
    {
        #region Fields

        /// <summary>
        /// Supplied once by the constructor and never replaced.
        /// </summary>
        private readonly INavigationService _navigationService;
        private readonly IPortalServiceClient _serviceClient;
        private readonly IPageDialogService _dialogService;
        private BrarafenContractsPortalModelContact _contact;
        private BrarafenContractsPortalModelAccount _account;
        private BrarafenContractsPortalModelAddress _address;
        private bool _activity;
        /// <summary>
        /// GetContact always sets this pair together, so exactly one is true after a successful
        /// contact load; both start false.
        /// </summary>
        private bool _isNotPaperless = false;
        private bool _isPaperless = false;
        /// <summary>
        /// GetBillingInformation clears all five payment flags and CanUpdateBilling before each
        /// decode, then sets at most one payment flag, because BillingType holds a single value.
        /// </summary>
        private bool _isCreditCard = false;
        private bool _isACH = false;
        private bool _isDirectBill = false;
        private bool _isPayroll = false;
        private bool _isTPP = false;
        private bool _canUpdateBilling = false;
        /// <summary>
        /// Toggle flags start false; each toggle command acts only while its flag is true and sets
        /// it back to false once navigation has started.
        /// </summary>
        private bool _billingToggle = false;
        private bool _accountToggle = false;
        private bool _aCHToggle = false;
        /// <summary>
        /// Set as a pair by GetClaimACHAsync, so a successful load leaves exactly one of them true.
        /// </summary>
        private bool _enrolledInClaimACH = false;
        private bool _notEnrolledInClaimACH = false;
        private FormattedString _policyCommunicationCopy;
        private string _title;
        private FormattedString _formattedBilling;
        private FormattedString _formattedClaimACH;
        private string _formattedNameAndAddress;
        private string _formattedEmailAndPhone;
        private string _tppContent;
        #endregion
        #region Properties
        /// <summary>
        /// Each read of these properties builds a new DelegateCommand; none has a can-execute
        /// check, so all of them can always run.
        /// </summary>
        public DelegateCommand GoToUpdateAccountCommand => new DelegateCommand(GoToUpdateAccountAsync);
        public DelegateCommand GoToUpdateBillingCommand => new DelegateCommand(GoToUpdateBilling);
        public DelegateCommand UpdateClaimAchCommand => new DelegateCommand(GoToUpdateClaimACH);
        public DelegateCommand GoToUpdateAccountToggleCommand => new DelegateCommand(GoToUpdateAccountToggle);
        public DelegateCommand GoToUpdateBillingToggleCommand => new DelegateCommand(GoToUpdateBillingToggle);
        public DelegateCommand UpdateClaimAchToggleCommand => new DelegateCommand(GoToUpdateClaimACHToggle);
        public BrarafenContractsPortalModelContact Contact
        {
            get => _contact;
            set => SetProperty(ref _contact, value);
        }
        public BrarafenContractsPortalModelAccount Account
        {
            get => _account;
            set => SetProperty(ref _account, value);
        }
        public BrarafenContractsPortalModelAddress Address
        {
            get => _address;
            set => SetProperty(ref _address, value);
        }
        /// <summary>
        /// True from the start of GetAccountDetails until it finishes or fails.
        /// </summary>
        public bool Activity
        {
            get => _activity;
            set => SetProperty(ref _activity, value);
        }
        public bool IsNotPaperless
        {
            get => _isNotPaperless;
            set => SetProperty(ref _isNotPaperless, value);
        }
        public bool IsPaperless
        {
            get => _isPaperless;
            set => SetProperty(ref _isPaperless, value);
        }
        public FormattedString PolicyCommunicationCopy
        {
            get => _policyCommunicationCopy;
            set => SetProperty(ref _policyCommunicationCopy, value);
        }
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }
        public bool IsCreditCard
        {
            get => _isCreditCard;
            set
            {
                SetProperty(ref _isCreditCard, value);
            }
        }
        public bool IsACH
        {
            get => _isACH;
            set
            {
                SetProperty(ref _isACH, value);
            }
        }
        public bool IsDirectBill
        {
            get => _isDirectBill;
            set
            {
                SetProperty(ref _isDirectBill, value);
            }
        }
        public bool IsPayroll
        {
            get => _isPayroll;
            set
            {
                SetProperty(ref _isPayroll, value);
            }
        }
        public bool IsTPP
        {
            get => _isTPP;
            set
            {
                SetProperty(ref _isTPP, value);
            }
        }
        public bool CanUpdateBilling
        {
            get => _canUpdateBilling;
            set => SetProperty(ref _canUpdateBilling, value);
        }
        public bool BillingToggle
        {
            get => _billingToggle;
            set => SetProperty(ref _billingToggle, value);
        }
        public bool AccountToggle
        {
            get => _accountToggle;
            set => SetProperty(ref _accountToggle, value);
        }
        public bool ACHToggle
        {
            get => _aCHToggle;
            set => SetProperty(ref _aCHToggle, value);
        }
        public FormattedString FormattedBilling
        {
            get => _formattedBilling;
            set => SetProperty(ref _formattedBilling, value);
        }
        public bool EnrolledInClaimACH
        {
            get => _enrolledInClaimACH;
            set => SetProperty(ref _enrolledInClaimACH, value);
        }
        public bool NotEnrolledInClaimACH
        {
            get => _notEnrolledInClaimACH;
            set => SetProperty(ref _notEnrolledInClaimACH, value);
        }
        public FormattedString FormattedClaimACH
        {
            get => _formattedClaimACH;
            set => SetProperty(ref _formattedClaimACH, value);
        }
        public string FormattedNameAndAddress
        {
            get => _formattedNameAndAddress;
            set => SetProperty(ref _formattedNameAndAddress, value);
        }
        public string FormattedEmailAndPhone
        {
            get => _formattedEmailAndPhone;
            set => SetProperty(ref _formattedEmailAndPhone, value);
        }
        public string TppContent
        {
            get => _tppContent;
            set => SetProperty(ref _tppContent, value);
        }
        #endregion

        public AccountViewModel(INavigationService navigationService, IPortalServiceClient serviceClient, IPageDialogService dialogService)
        {
            _navigationService = navigationService;
            _serviceClient = serviceClient;
            _dialogService = dialogService;

            // The handler runs on a "ReturnToHomepage" message sent by an Account instance and
            // sends the app back to the homepage through the navigation service.
            MessagingCenter.Subscribe<Account>(this, "ReturnToHomepage", (sender) =>
            {
                NavigationBackButtonHandler.ReturnToHomepage(_navigationService);
                // Unsubscribing inside the handler means it runs at most once; a later message is
                // ignored unless a new view model subscribes again.
                MessagingCenter.Unsubscribe<Account>(this, "ReturnToHomepage");
            });
        }

        /// <summary>
        /// Passes the Contact loaded by GetContact under "contactInfo"; before the first load
        /// finishes, that value is null.
        /// </summary>
        private async void GoToUpdateAccountAsync()
        {
            NavigationParameters parameters = new NavigationParameters();
            parameters.Add("contactInfo", Contact);
            await _navigationService.NavigateAsync("UpdateAccount", parameters);
        }

        private void GoToUpdateAccountToggle()
        {
            // Only a true toggle navigates; the flag is reset right after navigation starts,
            // without waiting for it to finish, because the call above is async void.
            if (AccountToggle)
            {
                GoToUpdateAccountAsync();
                AccountToggle = false;
            }
        }

        private void GoToUpdateBilling()
        {
            NavigationParameters parameters = new NavigationParameters();
            parameters.Add("UpdateBilling", true);
            // Navigation is started but not awaited; the "UpdateBilling" parameter is always true.
            _navigationService.NavigateAsync("UpdateBilling", parameters);
        }

        private void GoToUpdateBillingToggle()
        {
            if (BillingToggle)
            {
                GoToUpdateBilling();
                BillingToggle = false;
            }
        }

        private void GoToUpdateClaimACH()
        {
            NavigationParameters parameters = new NavigationParameters();
            // Sends the flags as they stand now; for example, with billing by ACH but no claim
            // deposit, the screen gets IsEnrolledInClaimACH false and IsBillingACH true.
            parameters.Add("IsEnrolledInClaimACH", EnrolledInClaimACH);
            parameters.Add("IsBillingACH", IsACH);
            _navigationService.NavigateAsync("UpdateAch", parameters);
        }

        private void GoToUpdateClaimACHToggle()
        {
            if (ACHToggle)
            {
                GoToUpdateClaimACH();
                ACHToggle = false;
            }
        }

        /// <summary>
        /// Runs the four loads one after another, in this order, because each awaits the previous.
        /// GetContact must run before the summary lines below, which read Contact and Address. This
        /// method is async void, so callers cannot await it; a failure the loads rethrow is caught
        /// here and skips the rest of the loads.
        /// </summary>
        public async void GetAccountDetails()
        {
            // Because the catch below swallows every exception, Activity always returns to false,
            // even after a failed load.
            Activity = true;
            try
            {
                await GetContact();
                await GetAccountAsync();
                await GetBillingInformation();
                await GetClaimACHAsync();
                // Contact and Address are read only after all four loads complete; if
                // GetBillingInformation swallowed an HTTP error they are still set, but any rethrown
                // failure from GetContact skips these lines. A contact without an address shows
                // its name alone.
                FormattedNameAndAddress = Contact.FullName + (Address == null ? "" : ", " + Address.CompleteAddress);
                FormattedEmailAndPhone = Contact.Email + "   |   " + Contact.FormattedPhoneNumber;
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);
            }
            Activity = false;
        }

        public async Task GetContact()
        {
            try
            {
                // Both branches overwrite this initial value, so it only keeps the variable
                // assigned.
                string communication = "email";
                string destination;
                Contact = await _serviceClient.GetContact();
                // Address is the first entry of Contact.Address, or null when the list is empty;
                // the mail branch below and the name-and-address line then leave it out.
                Address = Contact.Address.FirstOrDefault();
                // An unset IsPaperless counts as not paperless. IsNotPaperless and IsPaperless are
                // always set as a pair so that exactly one of them is true.
                if (Contact.IsPaperless != true)
                {
                    IsNotPaperless = true;
                    IsPaperless = false;
                    communication = "mail";
                    // Address is null when the contact has no address, so destination is null and
                    // the sentence ends as " sent by mail to ."
                    destination = Address?.Street1;
                }
                else
                {
                    IsNotPaperless = false;
                    IsPaperless = true;
                    communication = "email";
                    destination = Contact.Email;
                }

                // For a paperless contact this gives " sent by email to " followed by the
                // contact's email and a period, which becomes the bold second span.
                string sentTo = String.Format(" sent by {0} to {1}.", communication, destination);
                PolicyCommunicationCopy = GetFormattedString("You are set up to receive policy information and other communications", sentTo);
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);
                // The rethrow stops GetAccountDetails before the other loads and the summary lines
                // run.
                throw;
            }

        }

        private async Task GetAccountAsync()
        {
            try
            {
                // Any failure is logged and rethrown, which skips the billing and claim loads.
                Account = await _serviceClient.GetAccountInfo();
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);
                throw;
            }
        }

        private async Task GetBillingInformation()
        {
            // Both strings stay empty unless a card or ACH branch fills them.
            string accountingType = string.Empty;
            string accountNumber = string.Empty;
            try
            {
                BrarafenContractsPortalModelBillingInformation billingInfo = await _serviceClient.GetBillingInformation();
                // Each load sets the payment flags and summary afresh, so none stays from an
                // earlier load.
                IsCreditCard = IsACH = IsDirectBill = IsPayroll = IsTPP = CanUpdateBilling = false;
                FormattedBilling = null;
                if (!billingInfo.BillingType.HasValue)
                {
                    // With no billing type on file, the user may still set up billing, but no
                    // payment flag or summary is shown.
                    CanUpdateBilling = true;
                }
                else
                {
                    if (billingInfo.BillingType == 1 /*Credit card*/)
                    {
                        IsCreditCard = true;
                        CanUpdateBilling = true;
                        // Keeps the last four characters: "1234567890123456" gives "3456". A
                        // number shorter than four characters makes Substring throw, which the
                        // general catch logs and rethrows.
                        accountNumber = billingInfo.CreditCardDetails.AccountNumber.Substring(billingInfo.CreditCardDetails.AccountNumber.Length - 4);
                        if (billingInfo.CreditCardDetails.CardType.HasValue)
                        {
                            // Codes 1 to 4 name the card; any other code leaves accountingType
                            // empty, so the summary reads " ending in 3456."
                            switch (billingInfo.CreditCardDetails.CardType)
                            {
                                case 1:
                                    accountingType = "Mastercard";
                                    break;
                                case 2:
                                    accountingType = "Visa";
                                    break;
                                case 3:
                                    accountingType = "Discover";
                                    break;
                                case 4:
                                    accountingType = "American Express";
                                    break;
                                default:
                                    break;

                            }
                        }

                    }
                    // These are separate if statements rather than else-if, but only one can
                    // match, since BillingType is compared with a different constant each time.
                    if (billingInfo.BillingType == 2 /*ACH*/)
                    {
                        CanUpdateBilling = true;
                        accountingType = "Checking account";
                        IsACH = true;
                        accountNumber = billingInfo.AchDetails.AccountNumber.Substring(billingInfo.AchDetails.AccountNumber.Length - 4);
                    }
                    // Direct bill, payroll and third-party payment leave CanUpdateBilling false
                    // and FormattedBilling null, so only types 1 and 2, or no type, allow billing
                    // updates.
                    if (billingInfo.BillingType == 3 /*DirectBill*/)
                    {
                        IsDirectBill = true;
                    }
                    if (billingInfo.BillingType == 4 /*Payroll*/)
                    {
                        IsPayroll = true;
                    }
                    if (billingInfo.BillingType == 5 /*ThirdPartyPayment*/)
                    {
                        IsTPP = true;
                        // Not awaited, because GetThirdPartyPaymentLanguage is async void.
                        // TppContent is filled in whenever the brand call returns, possibly after
                        // Activity has gone false, and a failure in that call is handled there,
                        // not in this catch.
                        GetThirdPartyPaymentLanguage();
                    }
                    // Only card and ACH get a summary; for ACH account "000123456789" the bold
                    // part reads "Checking account ending in 6789."
                    if (IsACH || IsCreditCard)
                    {
                        string lastFour = $"{accountingType} ending in {accountNumber}.";
                        FormattedBilling = GetFormattedString("You are set up to pay your premium with ", lastFour);
                    }
                }
            }
            catch (Microsoft.Rest.HttpOperationException httpEx)
            {
                // After the alert the method returns normally, so GetAccountDetails goes on to the
                // claim load. The flag reset above has not run, because the service call threw, so
                // the flags keep their earlier values.
                await _dialogService.DisplayAlertAsync("Error", httpEx.Response.Content, "OK");
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Async void, so callers cannot observe its end or its errors; both kinds of exception are
        /// handled inside and nothing is rethrown.
        /// </summary>
        private async void GetThirdPartyPaymentLanguage()
        {
            try
            {
                BrarafenContractsPortalModelBrandModel brandInfo = await _serviceClient.GetBrandForAccount();
                // Fills the brand's name and billing phone into a fixed sentence shown to
                // third-party-payment accounts.
                TppContent = $"If you wish to make a payment or change your payment information, please call {brandInfo.Name} at {brandInfo.BillingPhone}.";
            }
            catch (Microsoft.Rest.HttpOperationException httpEx)
            {
                await _dialogService.DisplayAlertAsync("Error", httpEx.Response.Content, "OK");
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);
            }
        }

        private async Task GetClaimACHAsync()
        {
            try
            {
                string accountNumber = string.Empty;
                BrarafenContractsPortalModelACHDetails achInfo = await _serviceClient.GetACHPaymentAccount();
                // A null result means the user is not enrolled in claim direct deposit.
                if (achInfo != null)
                {
                    EnrolledInClaimACH = true;
                    NotEnrolledInClaimACH = false;
                    // Same last-four rule as billing: "000123456789" gives "6789"; a shorter
                    // number throws into the empty catch below.
                    accountNumber = achInfo.AccountNumber.Substring(achInfo.AccountNumber.Length - 4);
                    string lastFour = $" by direct deposit to checking account ending in {accountNumber}";
                    FormattedClaimACH = GetFormattedString("You are set up to receive claim reimbursements ", lastFour);
                }
                else
                {
                    // FormattedClaimACH is left as it was, and the view can use
                    // NotEnrolledInClaimACH to choose what to show.
                    EnrolledInClaimACH = false;
                    NotEnrolledInClaimACH = true;
                }
            }
            catch
            {
            }
            
        }

        /// <summary>
        /// Builds a two-span string: copy in regular weight, then boldCopy in bold, both at the
        /// same idiom-dependent size.
        /// </summary>
        private FormattedString GetFormattedString(string copy, string boldCopy)
        {
            // Font size is different on tablets than phones so let's make this simple
            // math easy on our eyes. 
            double fontSize = 12;
            if (Device.Idiom == TargetIdiom.Tablet)
            {
               // Tablets therefore get size 20, phones and every other idiom 12.
               fontSize += 8;
            }
            FormattedString formattedString = new FormattedString();
            formattedString.Spans.Add(new Span { Text = copy, FontSize = fontSize });
            formattedString.Spans.Add(new Span { Text = boldCopy, FontAttributes = FontAttributes.Bold, FontSize = fontSize });

            return formattedString;
        }

        /// <summary>
        /// Nothing happens on leaving; the data is reloaded on the next arrival instead.
        /// </summary>
        public void OnNavigatedFrom(INavigationParameters parameters)
        {

        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            // A "Refresh" parameter drops the homepage subscription and starts an absolute
            // navigation, which resets the stack to MasterPage/NavPage/Account; it is not awaited,
            // and the load below still runs on this instance.
            if (parameters.ContainsKey("Refresh"))
            {
                MessagingCenter.Unsubscribe<Account>(this, "ReturnToHomepage");
                _navigationService.NavigateAsync("sandpiper:///MasterPage/NavPage/Account");
            }
            // Set on every arrival, so the header never stays empty.
            Title = "MY INFO";
            // Loads on every navigation to this page, so returning from an update screen reloads
            // everything, the payment flags included.
            GetAccountDetails();
        }

        /// <summary>
        /// Left empty; all setup happens in OnNavigatedTo.
        /// </summary>
        public void OnNavigatingTo(INavigationParameters parameters)
        {
        }
    }
}
