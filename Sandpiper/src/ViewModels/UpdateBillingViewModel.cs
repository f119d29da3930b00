/*
 * Backs a billing form that collects either bank withdrawal details or card details, validates
 * them, and then either returns them to the previous page or sends them to the portal service.
 * OnNavigatedTo reads the navigation keys and picks the mode: one-time payment, billing update, or
 * one of the billing types that only show a notice. Setting SelectedPaymentType flips IsACH and
 * IsCreditCard. Setting CardNumber recomputes ValidInput and the detected card type. CanSave and
 * SaveChanges then read those values. Card scanning navigates to a scanner page and waits for
 * MessagingCenter messages that fill the card fields and go back. Activity acts as a busy flag
 * that SaveChanges sets before building the request and clears on the paths that follow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Sandpiper.Analytics;
using Sandpiper.Models;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using Sandpiper.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Sandpiper.ViewModels
{
    public class UpdateBillingViewModel : BindableBase, INavigationAware
    {
        private readonly INavigationService _navigationService;
        /// <summary>
        /// Used for the billing update, the direct deposit enrolment and the brand details behind
        /// the third-party payment notice.
        /// </summary>
        private readonly IPortalServiceClient _serviceClient;
        private readonly IPageDialogService _dialogService;


        #region Commands

        public DelegateCommand GoBackCommand => new DelegateCommand(GoBack);
        /// <summary>
        /// ScanCardAsync catches its own setup errors, so a failure there ends in an alert rather
        /// than escaping the command.
        /// </summary>
        public DelegateCommand ScanCardCommand => new DelegateCommand(ScanCardAsync);
        /// <summary>
        /// The expression-bodied getter builds a new command on every read, so each binding gets
        /// its own instance. CanSave is re-evaluated whenever one of the observed properties
        /// changes, which are all the properties it reads.
        /// </summary>
        public DelegateCommand SaveChangesCommand => new DelegateCommand(SaveChanges, CanSave)
            .ObservesProperty(() => SelectedMonth)
            .ObservesProperty(() => SelectedYear)
            .ObservesProperty(() => RoutingNumber)
            .ObservesProperty(() => AccountNumber)
            .ObservesProperty(() => NameOnCard)
            .ObservesProperty(() => NameOnAccount)
            .ObservesProperty(() => CardNumber)
            .ObservesProperty(() => SelectedCreditCardType)
            .ObservesProperty(() => IsCreditCard);


        #endregion

        #region Properties
        /// <summary>
        /// SaveChanges returns early while this is true, so a repeated tap during a save is
        /// dropped. The constructor starts it at false.
        /// </summary>
        private bool _activity;
        public bool Activity
        {
            get { return _activity; }
            set { SetProperty(ref _activity, value); }
        }

        /// <summary>
        /// When true, a successful non-one-time service save also starts EnrollInDirectDepositAsync
        /// with the bank fields.
        /// </summary>
        private bool _enrollInClaimEPayment;

        public bool EnrollInClaimEPayment
        {
            get { return _enrollInClaimEPayment; }
            set { SetProperty(ref _enrollInClaimEPayment, value); }
        }


        private string _title;

        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        /// <summary>
        /// Set for the OneTimePayment key. SaveChanges then hands the built model back to the
        /// previous page and does not call the service.
        /// </summary>
        private bool _isOneTime;
        public bool IsOneTime
        {
            get { return _isOneTime; }
            set { SetProperty(ref _isOneTime, value); }
        }

        /// <summary>
        /// A successful service save navigates back, with Refresh set to true, only when this is
        /// true.
        /// </summary>
        private bool _isUpdate;
        public bool IsUpdate
        {
            get { return _isUpdate; }
            set { SetProperty(ref _isUpdate, value); }
        }

        /// <summary>
        /// Filled once by SetVariables. If the current year is Y, the list holds the strings for Y
        /// through Y+24.
        /// </summary>
        private List<string> _creditCardExpirationYears = new List<string>();
        public List<string> CreditCardExpirationYears
        {
            get { return _creditCardExpirationYears; }
            set { SetProperty(ref _creditCardExpirationYears, value); }
        }

        /// <summary>
        /// Holds "01" to "12". The scanner handler pads single-digit months in the same way, so its
        /// value has the same form as these entries.
        /// </summary>
        private List<string> _creditCardExpirationMonths = new List<string>();
        public List<string> CreditCardExpirationMonths
        {
            get { return _creditCardExpirationMonths; }
            set { SetProperty(ref _creditCardExpirationMonths, value); }
        }

        private string _selectedPaymentType;
        public string SelectedPaymentType
        {
            get { return _selectedPaymentType; }
            // SetVisibleFieldsPaymentType runs after every assignment, even when SetProperty finds
            // the value unchanged, so the bank and card flags always follow this field.
            set { SetProperty(ref _selectedPaymentType, value);
                SetVisibleFieldsPaymentType();
            }
        }

        /// <summary>
        /// These entries must stay identical to the literals compared in
        /// SetVisibleFieldsPaymentType and OnNavigatedTo. A changed string would select neither
        /// payment type.
        /// </summary>
        private List<string> _paymentTypes = new List<string>();
        public List<string> PaymentTypes
        {
            get { return _paymentTypes; }
            set { SetProperty(ref _paymentTypes, value); }
        }

        /// <summary>
        /// These names match the strings CardNumberChanged assigns to SelectedCreditCardType, so a
        /// detected type is one of these entries.
        /// </summary>
        private List<string> _creditCardTypes = new List<string>();
        public List<string> CreditCardTypes
        {
            get { return _creditCardTypes; }
            set { SetProperty(ref _creditCardTypes, value); }
        }

        /// <summary>
        /// Both flags start false. Once a known payment type is chosen, at most one of them is
        /// true.
        /// </summary>
        private bool _isCreditCard;
        public bool IsCreditCard
        {
            get { return _isCreditCard; }
            set { SetProperty(ref _isCreditCard, value); }
        }

        private bool _isACH;
        public bool IsACH
        {
            get { return _isACH; }
            set { SetProperty(ref _isACH, value); }
        }

        /// <summary>
        /// Holds the Luhn result for the current CardNumber. SaveChanges refuses a card save while
        /// this is false.
        /// </summary>
        private bool _validInput;
        public bool ValidInput
        {
            get { return _validInput; }
            set { SetProperty(ref _validInput, value); }
        }

        private string _accountNumber;
        public string AccountNumber
        {
            get { return _accountNumber; }
            set { SetProperty(ref _accountNumber, value); }
        }

        private string _routingNumber;
        public string RoutingNumber
        {
            get { return _routingNumber; }
            set { SetProperty(ref _routingNumber, value); }
        }

        private string _nameOnCard;
        public string NameOnCard
        {
            get { return _nameOnCard; }
            set { SetProperty(ref _nameOnCard, value); }
        }

        private string _nameOnAccount;
        public string NameOnAccount
        {
            get { return _nameOnAccount; }
            set { SetProperty(ref _nameOnAccount, value); }
        }

        /// <summary>
        /// This is the display name. The number sent as CardType comes from CreditCardTypeId, which
        /// only CardNumberChanged sets.
        /// </summary>
        private string _selectedCreditCardType;
        public string SelectedCreditCardType
        {
            get { return _selectedCreditCardType; }
            set { SetProperty(ref _selectedCreditCardType, value); }
        }

        private int _creditCardTypeId;
        public int CreditCardTypeId
        {
            get { return _creditCardTypeId; }
            set { SetProperty(ref _creditCardTypeId, value); }
        }

        private string _cardNumber;
        public string CardNumber
        {
            get { return _cardNumber; }
            // CardNumberChanged runs on every assignment, including the one made by the scanner
            // handler.
            set { SetProperty(ref _cardNumber, value); 
                CardNumberChanged();
            }
        }

        private string _selectedYear;
        public string SelectedYear
        {
            get { return _selectedYear; }
            set { SetProperty(ref _selectedYear, value); }
        }

        private string _selectedMonth;
        public string SelectedMonth
        {
            get { return _selectedMonth; }
            set { SetProperty(ref _selectedMonth, value); }
        }


        /// <summary>
        /// IsDirectBill, IsPayroll and IsTPP are set from BillingType 3, 4 and 5 in OnNavigatedTo.
        /// None of those cases sets CanUpdateBilling.
        /// </summary>
        private bool _isDirectBill = false;
        public bool IsDirectBill
        {
            get { return _isDirectBill; }
            set { SetProperty(ref _isDirectBill, value); }
        }

        private bool _isPayroll = false;
        public bool IsPayroll
        {
            get { return _isPayroll; }
            set { SetProperty(ref _isPayroll, value); }
        }

        private bool _isTPP = false;
        public bool IsTPP
        {
            get { return _isTPP; }
            set { SetProperty(ref _isTPP, value); }
        }

        private bool _canUpdateBilling = false;
        public bool CanUpdateBilling
        {
            get { return _canUpdateBilling; }
            set { SetProperty(ref _canUpdateBilling, value); }
        }

        /// <summary>
        /// Filled asynchronously by GetThirdPartyPaymentLanguage, some time after navigation has
        /// finished.
        /// </summary>
        private string _tppContent;
        public string TppContent
        {
            get { return _tppContent; }
            set { SetProperty(ref _tppContent, value); }
        }

        #endregion //Properties

        public UpdateBillingViewModel(INavigationService navigationService, IPortalServiceClient serviceClient, IPageDialogService dialogService)
        {
            _navigationService = navigationService;
            _serviceClient = serviceClient;
            _dialogService = dialogService;
            // Fills the picker lists in place before the page can bind to them.
            SetVariables();
            Activity = false;
        }

        private async void GoBack()
        {
            await _navigationService.GoBackAsync();
        }

        private void SetVariables()
        {
            int year;
            // year is one past the last entry. For a current year Y it is Y+25, so the loop adds
            // 25 strings.
            year = DateTime.Now.AddYears(25).Year;

            for (int i = DateTime.Now.Year; i < year; i++)
            {
                _creditCardExpirationYears.Add(i.ToString());
            }

            for (int i = 1; i <= 12; i++)
            {
                // PadLeft turns 1 into "01" and leaves 10 to 12 unchanged.
                _creditCardExpirationMonths.Add(i.ToString().PadLeft(2, '0'));
            }

            PaymentTypes.Add("Checking Account Withdrawl");
            PaymentTypes.Add("Credit Card");

            CreditCardTypes.Add("Mastercard");
            CreditCardTypes.Add("Visa");
            CreditCardTypes.Add("Discover");
            CreditCardTypes.Add("American Express");
        }

        /// <summary>
        /// Any other value, including null, leaves both flags as they were.
        /// </summary>
        public void SetVisibleFieldsPaymentType()
        {
            if (SelectedPaymentType == "Credit Card")
            {
                IsCreditCard = true;
                IsACH = false;
            }

            if (SelectedPaymentType == "Checking Account Withdrawl")
            {
                IsACH = true;
                IsCreditCard = false;
            }
        }

        private async void ScanCardAsync()
        {
            try
            {
                CardIOConfig cardIOConfig = new CardIOConfig();
                Views.CreditCardEntryPage ccPage = new Views.CreditCardEntryPage(cardIOConfig);
                // The two subscriptions are registered only after this navigation completes. Both
                // are keyed on this view model instance.
                await _navigationService.NavigateAsync("CreditCardScanner");

                //subscribe to the card scan success message 
                MessagingCenter.Subscribe<CreditCard_PCL>(this, "CreditCardScanSuccess", async (cardInfo) =>
                {
                    // Setting CardNumber here also runs the Luhn check and card type detection.
                    CardNumber = cardInfo.cardNumber;
                    NameOnCard = cardInfo.cardholderName;
                    //checks to see if we are missing a 0 in front of our month. 
                    SelectedMonth = cardInfo.exprM.Length > 1 ? cardInfo.exprM : "0" + cardInfo.exprM;
                    // The year is stored as received, with no check against
                    // CreditCardExpirationYears.
                    SelectedYear = cardInfo.exprY;
                    await _navigationService.GoBackAsync();

                    // Each handler removes both subscriptions, so only one outcome is handled per
                    // scan and a later scan starts with no handlers left over.
                    MessagingCenter.Unsubscribe<CreditCard_PCL>(this, "CreditCardScanSuccess");
                    MessagingCenter.Unsubscribe<CreditCard_PCL>(this, "CreditCardScanCancelled");

                });

                //subscribe to the card canel message 
                MessagingCenter.Subscribe<CreditCard_PCL>(this, "CreditCardScanCancelled", async (cardInfo) =>
                {
                    // On cancel, the handler only leaves the scanner page. The card fields keep
                    // their previous values.
                    await _navigationService.GoBackAsync();

                    MessagingCenter.Unsubscribe<CreditCard_PCL>(this, "CreditCardScanCancelled");
                    MessagingCenter.Unsubscribe<CreditCard_PCL>(this, "CreditCardScanSuccess");
                });
            }
            catch
            {
                // This only covers failures during navigation and registration. Errors inside the
                // handlers happen later, outside this try block.
                await _dialogService.DisplayAlertAsync("Error", "Something went wrong with scanning your card.", "Alright");
                MessagingCenter.Unsubscribe<CreditCard_PCL>(this, "CreditCardScanSuccess");
                MessagingCenter.Unsubscribe<CreditCard_PCL>(this, "CreditCardScanCancelled");
            }
        }

        private async void SaveChanges()
        {
            bool invalidCharactersInName = false;
            // Allows only ASCII letters, digits, whitespace and commas, and accepts an empty
            // string. For example, "Card Holder 2" passes and "Card-Holder" fails on the dash.
            Regex rg = new Regex(@"^[a-zA-Z0-9\s,]*$");

            // Only the name field of the active payment type is tested.
            if ((IsACH && !rg.IsMatch(NameOnAccount)) || (IsCreditCard && !rg.IsMatch(NameOnCard)))
            {
                // Off the main thread the alert is queued onto it without waiting. On the main
                // thread it is awaited. The same pattern is used for the alerts below.
                if (!MainThread.IsMainThread)
                    MainThread.BeginInvokeOnMainThread(async () => { await _dialogService.DisplayAlertAsync("Error", "Only english alpha numeric characters are allowed.", "OK"); });
                else
                    await _dialogService.DisplayAlertAsync("Error", "Only english alpha numeric characters are allowed.", "OK");

                // This flag, not a return, stops the method, because everything after it sits
                // inside the !invalidCharactersInName block.
                invalidCharactersInName = true;
            }

            if (!invalidCharactersInName)
            {
                //validate the split name - check if there are any spaces 
                if (IsACH)
                {
                    // The name is split on single spaces. "Card Holder" gives 2 parts and passes,
                    // and "Holder" gives 1 and fails. "Holder " also gives 2 parts (the second
                    // empty) and passes.
                    if (NameOnAccount.Split(' ').Length <= 1)
                    {
                        if (!MainThread.IsMainThread)
                            MainThread.BeginInvokeOnMainThread(async () => { await _dialogService.DisplayAlertAsync("Error", MessageRepository.PleaseIncludeSpaces, "Ok"); });
                        else
                            await _dialogService.DisplayAlertAsync("Error", MessageRepository.PleaseIncludeSpaces, "Ok");
                        return;
                    }
                }

                //validate the name on card - check if the name has spaces
                if (IsCreditCard)
                {
                    if (NameOnCard.Split(' ').Length <= 1)
                    {
                        if (!MainThread.IsMainThread)
                            MainThread.BeginInvokeOnMainThread(async () => { await _dialogService.DisplayAlertAsync("Error", MessageRepository.PleaseIncludeSpaces, "Ok"); });
                        else
                            await _dialogService.DisplayAlertAsync("Error", MessageRepository.PleaseIncludeSpaces, "Ok");

                        return;
                    }
                }

                // This check comes after validation, so the validation alerts above still appear
                // while a save is in progress.
                if (Activity)
                    return;

                Activity = true;

                // If neither IsACH nor IsCreditCard is true, this empty model is what gets
                // returned or sent.
                BrarafenContractsPortalModelBillingInformation updatedBillingInformation = new BrarafenContractsPortalModelBillingInformation();

                // Bank details go with BillingType 2 and card details with BillingType 1. Each
                // model carries only one of the two detail objects.
                if (IsACH)
                    updatedBillingInformation = new BrarafenContractsPortalModelBillingInformation()
                    {
                        AchDetails = new BrarafenContractsPortalModelACHDetails()
                        {
                            AccountNumber = AccountNumber,
                            NameOnAccount = NameOnAccount,
                            RoutingNumber = RoutingNumber
                        },
                        BillingType = 2
                    };
                else if (IsCreditCard)
                {
                    // Activity is already true at this point, so it is cleared before returning.
                    if (!ValidInput)
                    {
                        Activity = false;
                        if (!MainThread.IsMainThread)
                            MainThread.BeginInvokeOnMainThread(async () => { await _dialogService.DisplayAlertAsync("Error", "Invalid Card Number", "Ok"); });
                        else
                            await _dialogService.DisplayAlertAsync("Error", "Invalid Card Number", "Ok");
                        return;
                    }

                    // The expiry is built as month/year text. For example, "03" and year string Y
                    // give "03/Y". CardType is the id from CardNumberChanged, not the picker text.
                    updatedBillingInformation = new BrarafenContractsPortalModelBillingInformation()
                    {
                        CreditCardDetails = new BrarafenContractsPortalModelCreditCardDetails()
                        {
                            AccountNumber = CardNumber,
                            CardType = CreditCardTypeId,
                            ExpirationDate = SelectedMonth + "/" + SelectedYear,
                            NameOnAccount = NameOnCard
                        },
                        BillingType = 1
                    };
                }

                try
                {
                    // Here the model goes back to the previous page under OneTimePaymentInfo, and
                    // no service call is made.
                    if (IsOneTime)
                    {
                        Activity = false;
                        NavigationParameters navparams = new NavigationParameters();
                        navparams.Add("OneTimePaymentInfo", updatedBillingInformation);
                        await _navigationService.GoBackAsync(navparams);
                    }
                    else
                    {
                        // Only the HTTP status of the response decides success here.
                        var response = await _serviceClient.UpdateBillingInformation(updatedBillingInformation);
                        if (response.Response.IsSuccessStatusCode)
                        {
                            if (EnrollInClaimEPayment)
                            {
                                // This call is not awaited, so Activity is cleared and navigation
                                // continues before enrolment finishes. The method reports its own
                                // failures.
                                EnrollInDirectDepositAsync();
                            }
                            Activity = false;
                            // When IsUpdate is false, a successful save leaves the page open and
                            // shows no message.
                            if (IsUpdate)
                            {
                                NavigationParameters navparams = new NavigationParameters();
                                navparams.Add("Refresh", true);
                                await _navigationService.GoBackAsync(navparams);
                            }
                        }
                        else
                        {
                            Activity = false;
                            await _dialogService.DisplayAlertAsync("Error", response.Response.ReasonPhrase, "Ok");
                        }
                    }
                }
                catch (Microsoft.Rest.HttpOperationException ex)
                {
                    // The response content of the failed call becomes the alert text.
                    if (!MainThread.IsMainThread)
                        MainThread.BeginInvokeOnMainThread(async () => { await _dialogService.DisplayAlertAsync("Error", ex.Response.Content, "Ok"); });
                    else
                        await _dialogService.DisplayAlertAsync("Error", ex.Response.Content, "Ok");
                    Activity = false;
                }
                catch (Exception ex)
                {
                    // Other exceptions go to AsyncErrorHandler, and this method shows no alert for
                    // them.
                    AsyncErrorHandler.HandleException(ex);
                    Activity = false;
                }
            }
        }

        /// <summary>
        /// Sends the bank fields with UseCurrentAchAccount set to true. It reads AccountNumber,
        /// RoutingNumber and NameOnAccount whichever payment type was saved.
        /// </summary>
        public async void EnrollInDirectDepositAsync()
        {
            BrarafenContractsPortalModelACHDetails request = new BrarafenContractsPortalModelACHDetails
            {
                AccountNumber = AccountNumber,
                RoutingNumber = RoutingNumber,
                NameOnAccount = NameOnAccount,
                UseCurrentAchAccount = true
            };

            try
            {
                var result = await _serviceClient.AddACHPaymentAccount(request);

                // If Success is false, only the first entry of ErrorMessage is shown.
                if (!result.Success.Value)
                {
                    this.Activity = false;
                    await _dialogService.DisplayAlertAsync("Error!", result.ErrorMessage[0], "Ok");
                }
            }
            catch (Microsoft.Rest.HttpOperationException ex)
            {
                this.Activity = false;
                await _dialogService.DisplayAlertAsync("Error!", ex.Response.Content, "Ok");
            }
        }

        public void CardNumberChanged()
        {
            // ValidInput is computed independently of type detection, so a number with an
            // unrecognised prefix can still count as valid.
            ValidInput = PassesLuhnTest(CardNumber);

            if (CardNumber != null && CardNumber.Length > 0)
            {
                // Only the leading characters decide the type. "4…" gives id 2, "5…" gives id 1
                // and "6…" gives id 3. "34…" or "37…" gives id 4, and anything else gives "" and
                // 0.
                switch (CardNumber[0])
                {
                    case '4': //Visa
                        SelectedCreditCardType = "Visa";
                        CreditCardTypeId = 2;
                        break;
                    case '5': //Mastercard
                        SelectedCreditCardType = "Mastercard";
                        CreditCardTypeId = 1;
                        break;
                    case '6': //Discover
                        SelectedCreditCardType = "Discover";
                        CreditCardTypeId = 3;
                        break;
                    default:
                        // This branch handles every first character other than 4, 5 and 6, which
                        // is why the 34 and 37 prefixes are tested here.
                        if (CardNumber.StartsWith("37") || CardNumber.StartsWith("34"))
                        {
                            SelectedCreditCardType = "American Express";
                            CreditCardTypeId = 4;
                        }
                        else
                        {
                            SelectedCreditCardType = "";
                            CreditCardTypeId = 0;
                        }
                        break;
                }
            }
            else
            {
                SelectedCreditCardType = "";
                CreditCardTypeId = 0;
            }
        }

        /// <summary>
        /// For cards, the month, year, type and name must be non-blank and the card number longer
        /// than 4 characters. Whenever IsCreditCard is false, including before a type is chosen,
        /// the bank fields are tested instead, and the account number must be longer than 4.
        /// </summary>
        private bool CanSave()
        {
            if (IsCreditCard)
            {
                return !string.IsNullOrWhiteSpace(SelectedMonth)
                    && !string.IsNullOrWhiteSpace(SelectedYear)
                    && !string.IsNullOrWhiteSpace(SelectedCreditCardType)
                    && !string.IsNullOrWhiteSpace(NameOnCard)
                    && !string.IsNullOrWhiteSpace(NameOnCard)
                    && CardNumber.Length > 4;
            }
            else
            {
                return !string.IsNullOrWhiteSpace(RoutingNumber)
                    && !string.IsNullOrWhiteSpace(AccountNumber)
                    && !string.IsNullOrWhiteSpace(NameOnAccount)
                    && AccountNumber.Length > 4;
            }
        }

        /// <summary>
        /// Luhn check from the rightmost digit, doubling every second digit. "059" gives 9 + (5×2 =
        /// 10 → 1) + 0 = 10, which is divisible by 10, so it passes. An empty string, or one made
        /// only of dashes and spaces, sums to 0 and also passes.
        /// </summary>
        public bool PassesLuhnTest(string cardNumber)
        {
            // Strip out all dashes and spaces
            cardNumber = cardNumber.Replace("-", "").Replace(" ", "");

            // Get the numeric value of each character
            int[] digits = new int[cardNumber.Length];
            for (int i = 0; i < cardNumber.Length; i++)
            {
                // Any character other than a digit, dash or space fails the check, since dashes
                // and spaces are stripped first.
                if (!Int32.TryParse(cardNumber.Substring(i, 1), out digits[i]))
                {
                    return false;
                }
            }

            // The sum of the digits
            int sum = 0;

            // Is the digit odd or even
            bool odd = false;

            // Loop backwards
            for (int i = digits.Length - 1; i >= 0; i--)
            {
                // Get the current digit
                int digit = digits[i];

                // Double every other digit
                if (odd)
                {
                    digit *= 2;
                    // Sum the values of the two digits
                    if (digit > 9)
                    {
                        // Subtracting 9 gives the same result as adding the two digits: 7 doubles
                        // to 14, and 14 − 9 = 5 = 1 + 4.
                        digit -= 9;
                    }
                }

                // Add this digit to the sum
                sum += digit;

                // Flip odd (keep track of every other digit)
                odd = !odd;
            }

            // Valid card numbers go in to 10
            return sum % 10 == 0;
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        /// <summary>
        /// Each key sets its own mode flags without clearing the others first. A view model reused
        /// across visits therefore keeps any flags not set here.
        /// </summary>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("OneTimePayment"))
            {
                GASConnect.Track_App_Page("OneTimePayment");
                Title = "ONE TIME PAYMENT";
                IsOneTime = true;
                IsUpdate = false;
                CanUpdateBilling = true;
            }

            if (parameters.ContainsKey("UpdateBilling"))
            {
                GASConnect.Track_App_Page("UpdateBilling");
                Title = "UPDATE BILLING";
                if(parameters.ContainsKey("BillingType"))
                {
                    // The parameter is unboxed with a cast, so it must have been added as an int.
                    switch((int)parameters["BillingType"])
                    {
                        // Types 3, 4 and 5 return at once. They skip the payment type default at
                        // the end and leave CanUpdateBilling and IsUpdate untouched.
                        case 3: 
                        {
                            IsDirectBill = true;
                            return;
                        }
                        case 4:
                        {
                            IsPayroll = true;
                            return;
                        }
                        case 5: 
                        {
                             IsTPP = true;
                             // This call is not awaited. TppContent appears when the service
                             // replies.
                             GetThirdPartyPaymentLanguage();
                            return;
                        }
                        default:
                        {
                            // Every other billing type breaks out and falls through to the payment
                            // type default below.
                            CanUpdateBilling = true;
                            IsUpdate = true;
                            break;
                        }
                    }
                }
                else 
                {
                    // Without a BillingType key, the page behaves as a plain billing update.
                    IsUpdate = true;
                    IsOneTime = false;
                    CanUpdateBilling = true;
                }
            }

            // Defaults the form to bank withdrawal on the first visit; coming back from the card
            // scanner keeps the type chosen. The explicit call below repeats what the setter
            // already did.
            SelectedPaymentType = SelectedPaymentType ?? PaymentTypes.FirstOrDefault(o => o.Equals("Checking Account Withdrawl"));
            SetVisibleFieldsPaymentType();
        }

        /// <summary>
        /// Builds the notice from the brand name and billing phone returned for the account. If the
        /// call fails, TppContent stays unset and an alert or the shared error handler takes over.
        /// </summary>
        private async void GetThirdPartyPaymentLanguage() 
        {
            try
            {
                BrarafenContractsPortalModelBrandModel brandInfo = await _serviceClient.GetBrandForAccount();
                TppContent = $"You are currently enrolled through a third party payment processor and cannot modify your billing information here." +
                           $"If you wish to make a payment or change your payment information, please call {brandInfo.Name} at {brandInfo.BillingPhone}.";
            }
            catch (Microsoft.Rest.HttpOperationException ex)
            {
                await _dialogService.DisplayAlertAsync("Error", ex.Response.Content, "Ok");
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);
            }
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
        }
    }
}
