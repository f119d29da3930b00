/*
 * Backs the make-a-payment page. It fills the pickers for expiration dates, payment types and card
 * brands, then loads the stored payment summaries plus a one-time entry. The setters for
 * SelectedPaymentMethod, SelectedPaymentType, SelectedPaymentAmount and CardNumber each call a
 * helper that updates IsOneTimePayment, IsCreditCard, IsACH, IsCustomPaymentAmount or ValidInput,
 * so the view follows each choice. OnNavigatedTo supplies the amount-due option from the AmountDue
 * parameter. PayAmount checks the name characters for one-time payments and builds a payment
 * detail from the bound fields, while Activity serves as the shared busy flag for loading and
 * paying.
 */
using System.Collections.Generic;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Xamarin.Forms;
using Sandpiper.Models;
using Sandpiper.Service;
using Sandpiper.Service.CrossPlatform;
using System.Text.RegularExpressions;
using System;
using Xamarin.Essentials;
using Prism.Services;
using Rg.Plugins.Popup.Extensions;
using Sandpiper.Views.Popups;
using System.ComponentModel;
using Sandpiper.Service.Models;
using Sandpiper.Services;
using Microsoft.Rest;
using System.Net.Http;
using Sandpiper.Analytics;

namespace Sandpiper.ViewModels
{
    public class MakeAPaymentViewModel : BindableBase, INavigationAware
    {
        #region Properties

        private readonly INavigationService _navigationService;
        private readonly IPortalServiceClient _serviceClient;
        private readonly IPageDialogService _dialogService;

        /// <summary>
        /// Both commands are expression-bodied, so each read of the property creates a new
        /// DelegateCommand. Neither has a CanExecute delegate, so the command itself can always
        /// execute.
        /// </summary>
        public DelegateCommand PayAmountCommand => new DelegateCommand(PayAmount);
        public DelegateCommand GoBackCommand => new DelegateCommand(GoBack);

        /// <summary>
        /// Busy flag. SetVariables raises it in the constructor and PayAmount raises it before
        /// building a payment. It is cleared when GetPaymentSummaries finishes or when PayAmount
        /// hits an exception.
        /// </summary>
        private bool _activity;
        public bool Activity
        {
            get => _activity;
            set => SetProperty(ref _activity, value);
        }

        private string _title;
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        /// <summary>
        /// SetVariables fills this list in place with 25 year strings, starting at the current
        /// year.
        /// </summary>
        private List<string> _creditCardExpirationYears = new List<string>();
        public List<string> CreditCardExpirationYears
        {
            get => _creditCardExpirationYears;
            set => SetProperty(ref _creditCardExpirationYears, value);
        }

        /// <summary>
        /// Holds "01" to "12". PayAmount joins the picked month with SelectedYear to form the
        /// card's expiration string.
        /// </summary>
        private List<string> _creditCardExpirationMonths = new List<string>();
        public List<string> CreditCardExpirationMonths
        {
            get => _creditCardExpirationMonths;
            set => SetProperty(ref _creditCardExpirationMonths, value);
        }

        private string _selectedPaymentType;
        public string SelectedPaymentType
        {
            get => _selectedPaymentType;
            // The value is stored first, because SetVisibleFieldsPaymentType reads
            // SelectedPaymentType to switch between the card and bank fields.
            set
            {
                SetProperty(ref _selectedPaymentType, value);
                SetVisibleFieldsPaymentType();
            }
        }

        /// <summary>
        /// SetVisibleFieldsPaymentType compares against these two strings literally, so any change
        /// to one must be made in both places.
        /// </summary>
        private List<string> _paymentTypes = new List<string>();
        public List<string> PaymentTypes
        {
            get => _paymentTypes;
            set => SetProperty(ref _paymentTypes, value);
        }

        /// <summary>
        /// These names must match the switch cases in PayAmount, which turns them into CardType ids
        /// 1 to 4.
        /// </summary>
        private List<string> _creditCardTypes = new List<string>();
        public List<string> CreditCardTypes
        {
            get => _creditCardTypes;
            set => SetProperty(ref _creditCardTypes, value);
        }

        private bool _isCreditCard;
        public bool IsCreditCard
        {
            get => _isCreditCard;
            set => SetProperty(ref _isCreditCard, value);
        }

        private bool _isACH;
        public bool IsACH
        {
            get => _isACH;
            set => SetProperty(ref _isACH, value);
        }

        /// <summary>
        /// Written from three places. The Luhn check sets it on each card number change.
        /// SetVisibleFieldsPaymentType sets it true for ACH. SetVisibleFieldsPaymentMethod sets it
        /// false for the one-time entry and true for a stored method.
        /// </summary>
        private bool _validInput;
        public bool ValidInput
        {
            get => _validInput;
            set => SetProperty(ref _validInput, value);
        }

        private string _accountNumber;
        public string AccountNumber
        {
            get => _accountNumber;
            set => SetProperty(ref _accountNumber, value);
        }

        private string _routingNumber;
        public string RoutingNumber
        {
            get => _routingNumber;
            set => SetProperty(ref _routingNumber, value);
        }

        private string _nameOnCard;
        public string NameOnCard
        {
            get => _nameOnCard;
            set => SetProperty(ref _nameOnCard, value);
        }
        private string _nameOnAccount;
        public string NameOnAccount
        {
            get => _nameOnAccount;
            set => SetProperty(ref _nameOnAccount, value);
        }

        private string _selectedCreditCardType;
        public string SelectedCreditCardType
        {
            get => _selectedCreditCardType;
            set => SetProperty(ref _selectedCreditCardType, value);
        }

        /// <summary>
        /// Only PayAmount's switch sets this. A card type that matches no case leaves the previous
        /// value, which is 0 at first.
        /// </summary>
        private int _creditCardTypeId;
        public int CreditCardTypeId
        {
            get => _creditCardTypeId;
            set => SetProperty(ref _creditCardTypeId, value);
        }

        private string _cardNumber;
        public string CardNumber
        {
            get => _cardNumber;
            // Each new value reruns the Luhn test, so ValidInput always reflects the latest card
            // number.
            set
            {
                SetProperty(ref _cardNumber, value);
                CardNumberChanged();
            }
        }

        private string _selectedYear;
        public string SelectedYear
        {
            get => _selectedYear;
            set => SetProperty(ref _selectedYear, value);
        }

        private string _selectedMonth;
        public string SelectedMonth
        {
            get => _selectedMonth;
            set => SetProperty(ref _selectedMonth, value);
        }

        private bool _isBillingUpdate;
        public bool IsBillingUpdate
        {
            get => _isBillingUpdate;
            set => SetProperty(ref _isBillingUpdate, value);
        }

        /// <summary>
        /// True when the one-time entry is picked. PayAmount only runs the name check and builds a
        /// detail in this mode.
        /// </summary>
        private bool _isOneTimePayment;
        public bool IsOneTimePayment
        {
            get => _isOneTimePayment;
            set => SetProperty(ref _isOneTimePayment, value);
        }

        /// <summary>
        /// Set to the opposite of IsOneTimePayment whenever SetVisibleFieldsPaymentMethod runs;
        /// before that, both are false.
        /// </summary>
        private bool _isDefaultPayment;
        public bool IsDefaultPayment
        {
            get => _isDefaultPayment;
            set => SetProperty(ref _isDefaultPayment, value);
        }

        private bool _isPayment;
        public bool IsPayment
        {
            get => _isPayment;
            set => SetProperty(ref _isPayment, value);
        }
        private bool _isCustomPaymentAmount;
        public bool IsCustomPaymentAmount
        {
            get => _isCustomPaymentAmount;
            set => SetProperty(ref _isCustomPaymentAmount, value);
        }

        /// <summary>
        /// Null until GetPaymentSummaries completes. After that it holds at most one stored
        /// summary, followed by the one-time entry.
        /// </summary>
        private List<BrarafenContractsPortalModelPaymentSummary> _paymentMethods;
        public List<BrarafenContractsPortalModelPaymentSummary> PaymentMethods
        {
            get => _paymentMethods;
            set => SetProperty(ref _paymentMethods, value);
        }

        private BrarafenContractsPortalModelPaymentSummary _selectedPaymentMethod;
        public BrarafenContractsPortalModelPaymentSummary SelectedPaymentMethod
        {
            get => _selectedPaymentMethod;
            set
            {
                SetProperty(ref _selectedPaymentMethod, value);
                SetVisibleFieldsPaymentMethod();
            }
        }

        /// <summary>
        /// Set only in OnNavigatedTo when AmountDue is passed, as the amount due followed by
        /// "Custom Amount". It stays null otherwise.
        /// </summary>
        private List<string> _paymentAmounts;
        public List<string> PaymentAmounts
        {
            get => _paymentAmounts;
            set => SetProperty(ref _paymentAmounts, value);
        }

        private string _selectedPaymentAmount;
        public string SelectedPaymentAmount
        {
            get => _selectedPaymentAmount;
            set
            {
                SetProperty(ref _selectedPaymentAmount, value);
                SetVisibleCustomPaymentAmount();
            }

        }
        /// <summary>
        /// Text that is parsed as the payment amount. The user types it for a custom amount;
        /// otherwise PayAmount copies it from SelectedPaymentAmount.
        /// </summary>
        private string _paymentAmount;
        public string PaymentAmount
        {
            get => _paymentAmount;
            set => SetProperty(ref _paymentAmount, value);
        }

        #endregion

        /// <summary>
        /// SetVariables runs before the summary load. It fills the pickers and raises Activity,
        /// which the load later lowers.
        /// </summary>
        public MakeAPaymentViewModel(INavigationService navigationService, IPortalServiceClient serviceClient, IPageDialogService dialogService)
        {
            _navigationService = navigationService;
            _serviceClient = serviceClient;
            _dialogService = dialogService;
            SetVariables();
            // Not awaited: the constructor returns while the summaries load, and Activity stays
            // true until they arrive or the load fails.
            GetPaymentSummaries();
        }

        /// <summary>
        /// Works in two stages. First, a name check applies only to one-time payments and ends the
        /// method after an alert. Second, a try block builds a
        /// BrarafenContractsPortalModelPaymentDetail from the fields of the chosen payment type.
        /// </summary>
        private async void PayAmount()
        {
            bool invalidCharactersInName = false;
            // The pattern uses *, so an empty name matches; a name never typed is null and is
            // checked as empty.
            Regex rg = new Regex(@"^[a-zA-Z0-9\s,]*$");
            // Only the name field of the active type is checked: NameOnAccount for ACH and
            // NameOnCard for a card, while a stored method skips the check. For example, "Jo
            // Smith, Jr" passes, but "José" and "O'Neil" fail because of the accent and the
            // apostrophe.
            if (IsOneTimePayment && ((IsACH && !rg.IsMatch(NameOnAccount ?? "")) || (IsCreditCard && !rg.IsMatch(NameOnCard ?? ""))))
            {
                // The alert is always shown on the main thread. Off that thread,
                // BeginInvokeOnMainThread queues the alert without waiting, so the flag below is
                // set before the alert closes.
                if (!MainThread.IsMainThread)
                {
                    MainThread.BeginInvokeOnMainThread(async () =>
                    {
                        await _dialogService.DisplayAlertAsync("Error", "Only english alpha numeric characters are allowed.", "OK");
                    });
                }
                else
                {
                    await _dialogService.DisplayAlertAsync("Error", "Only english alpha numeric characters are allowed.", "OK");
                }
                invalidCharactersInName = true;
            }
            if (!invalidCharactersInName)
            {
                Activity = true;
                BrarafenContractsPortalModelPaymentResponse response = new BrarafenContractsPortalModelPaymentResponse();
                // A preset amount is copied into PaymentAmount, so the parse below reads one field
                // in both cases. For example, a picked amount due of "45.10" becomes the
                // PaymentAmount text.
                if (!IsCustomPaymentAmount)
                {
                    PaymentAmount = SelectedPaymentAmount;
                }
                try
                {
                    if (IsOneTimePayment)
                    {
                        BrarafenContractsPortalModelPaymentDetail paymentDetails = new BrarafenContractsPortalModelPaymentDetail();
                        // -1 matches the BillingInformationId of the one-time entry that
                        // GetPaymentSummaries adds.
                        paymentDetails.BillingInformationId = -1;
                        // Uses the current culture, so "1,50" and "1.50" can parse to different
                        // values; empty or non-numeric text throws FormatException, which the
                        // last catch below handles.
                        paymentDetails.Amount = double.Parse(PaymentAmount);
                        // IsACH and IsCreditCard come from SetVisibleFieldsPaymentType. If neither
                        // is set, the detail keeps only the id and the amount.
                        if (IsACH)
                        {
                            paymentDetails.AchDetails = new BrarafenContractsPortalModelACHDetails
                            {
                                AccountNumber = AccountNumber,
                                NameOnAccount = NameOnAccount,
                                RoutingNumber = RoutingNumber
                            };
                            paymentDetails.BillingType = 2;
                        }
                        else if (IsCreditCard)
                        {
                            // Maps each display name to its id by list position: Mastercard 1,
                            // Visa 2, Discover 3, American Express 4.
                            switch (SelectedCreditCardType)
                            {
                                case "Mastercard":
                                    CreditCardTypeId = 1;
                                    break;
                                case "Visa":
                                    CreditCardTypeId = 2;
                                    break;
                                case "Discover":
                                    CreditCardTypeId = 3;
                                    break;
                                case "American Express":
                                    CreditCardTypeId = 4;
                                    break;
                            }
                            // ExpirationDate joins the picked month and year; for example, "03"
                            // and a four-digit year give "03/" followed by that year. A month or
                            // year that was never picked contributes an empty string, because
                            // concatenating null yields nothing.
                            paymentDetails.CreditCardDetails = new BrarafenContractsPortalModelCreditCardDetails
                            {
                                AccountNumber = CardNumber,
                                CardType = CreditCardTypeId,
                                ExpirationDate = SelectedMonth + "/" + SelectedYear,
                                NameOnAccount = NameOnCard
                            };
                            paymentDetails.BillingType = 1;
                        }
                    }
                }   
                catch (HttpOperationException e)
                {
                    // The alert text is the HTTP response body, shown on the main thread in the
                    // same way as the name alert.
                    Activity = false;
                    if (!MainThread.IsMainThread)
                    {
                        MainThread.BeginInvokeOnMainThread(async () =>
                        {
                            await _dialogService.DisplayAlertAsync("Error", e.Response.Content, "OK");
                        });
                    }
                    else
                    {
                        await _dialogService.DisplayAlertAsync("Error", e.Response.Content, "OK");
                    }
                }
                catch (Exception ex)
                {
                    // Any other failure clears the busy flag and is passed to AsyncErrorHandler
                    // instead of leaving this async void method, where no caller could catch it.
                    Activity = false;
                    AsyncErrorHandler.HandleException(ex);
                }
            }
        }

        private async void GoBack()
        {
            await _navigationService.GoBackAsync();
        }

        /// <summary>
        /// Adds to the existing lists in place rather than assigning new ones, so no change
        /// notification is raised for them. It also sets Activity to true, which
        /// GetPaymentSummaries later clears.
        /// </summary>
        private void SetVariables()
        {
            Activity = true;
            // endYear is the current year plus 25, and the loop stops before it. That gives 25
            // entries: the current year and the 24 years after it.
            int endYear;
            DateTime dt = DateTime.Now;
            dt = dt.AddYears(25);
            endYear = dt.Year;
            dt = DateTime.Now;
            for (int i = dt.Year; i < endYear; i++)
            {
                _creditCardExpirationYears.Add(i.ToString());
            }
            // PadLeft makes single-digit months two characters long, so 3 becomes "03", while 10
            // to 12 stay as they are.
            for (int i = 1; i <= 12; i++)
            {
                _creditCardExpirationMonths.Add(i.ToString().PadLeft(2, '0'));
            }
            PaymentTypes.Add("Credit Card");
            PaymentTypes.Add("Automated Checking Withdrawl");
            CreditCardTypes.Add("Mastercard");
            CreditCardTypes.Add("Visa");
            CreditCardTypes.Add("Discover");
            CreditCardTypes.Add("American Express");
        }

        /// <summary>
        /// Any value other than these two strings changes nothing. The card branch leaves
        /// ValidInput as it is, so it keeps whatever the last Luhn check or method choice left
        /// there. The ACH branch sets it true without looking at the bank fields.
        /// </summary>
        public void SetVisibleFieldsPaymentType()
        {
            if (SelectedPaymentType == "Credit Card")
            {
                IsCreditCard = true;
                IsACH = false;
            }
            if (SelectedPaymentType == "Automated Checking Withdrawl")
            {
                IsACH = true;
                IsCreditCard = false;
                ValidInput = true;
            }
        }

        /// <summary>
        /// Expects a non-null selection, because it reads Description directly. The one-time entry
        /// from GetPaymentSummaries has an upper-case description, which still matches since the
        /// comparison ignores case. Picking a stored method clears both type flags and marks the
        /// input valid, so no card or bank fields apply.
        /// </summary>
        public void SetVisibleFieldsPaymentMethod()
        {
            if (string.Equals(SelectedPaymentMethod.Description, "One-Time Payment", StringComparison.OrdinalIgnoreCase))
            {
                IsOneTimePayment = true;
                IsDefaultPayment = false;
                ValidInput = false;
            }
            else
            {
                ValidInput = true;
                IsOneTimePayment = false;
                IsDefaultPayment = true;
                IsCreditCard = false;
                IsACH = false;
            }
        }

        /// <summary>
        /// Leaving the custom option clears PaymentAmount, so a typed custom value does not linger.
        /// PayAmount then fills it from SelectedPaymentAmount.
        /// </summary>
        public void SetVisibleCustomPaymentAmount()
        {
            if (SelectedPaymentAmount == "Custom Amount")
            {
                IsCustomPaymentAmount = true;
            }
            else
            {
                IsCustomPaymentAmount = false;
                PaymentAmount = "";
            }
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            
        }

        /// <summary>
        /// Without an AmountDue parameter, PaymentAmounts is not set and stays null. When the
        /// parameter is present, its string form goes first in a new list, ahead of "Custom
        /// Amount", and that list replaces the property in one assignment.
        /// </summary>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            Title = "Make A Payment";
            if(parameters.ContainsKey("AmountDue"))
            {
                List<string> paymentAmounts = new List<string>();
                var amountDue = parameters["AmountDue"].ToString();
                paymentAmounts.Add(amountDue.ToString());
                paymentAmounts.Add("Custom Amount");
                PaymentAmounts = paymentAmounts;
            }
        }

        /// <summary>
        /// Catches every exception and then clears Activity in all cases, because as an async void
        /// method it cannot report failure to the constructor that starts it. On success,
        /// PaymentMethods gets a new list, so the change is raised.
        /// </summary>
        private async void GetPaymentSummaries()
        {
            try
            {
                BrarafenContractsPortalModelPaymentSummaryCollection paymentSummaryCollection = await _serviceClient.GetPaymentSummaries();
                List<BrarafenContractsPortalModelPaymentSummary> paymentMethods = new List<BrarafenContractsPortalModelPaymentSummary>();

                // Only the first summary is offered; with none on file only the one-time entry is.
                if (paymentSummaryCollection.PaymentSummaries.Count > 0)
                    paymentMethods.Add(paymentSummaryCollection.PaymentSummaries[0]);
                // The one-time entry has an upper-case Description and an id of -1.
                // SetVisibleFieldsPaymentMethod matches it by Description ignoring case, and
                // PayAmount sets the same -1 id on a one-time detail.
                paymentMethods.Add(new BrarafenContractsPortalModelPaymentSummary() {
                    Description = "One-Time Payment".ToUpper(),
                    BillingInformationId = -1
                });
                PaymentMethods = paymentMethods;
            }
            catch (HttpOperationException e)
            {
                await _dialogService.DisplayAlertAsync("Error", e.Response.Content, "OK");
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);
            }
            Activity = false;
        }

        public void CardNumberChanged()
        {
            ValidInput = PassesLuhnTest(CardNumber);
        }

        /// <summary>
        /// Strips dashes and spaces and rejects any other non-digit. Then, starting from the
        /// rightmost digit, it doubles every second digit, subtracting 9 when the double exceeds 9,
        /// and passes when the total is a multiple of 10. For "59": 9 is kept, 5 doubles to 10 and
        /// becomes 1, the sum is 10, so it passes; "58" sums to 9 and fails.
        /// </summary>
        public bool PassesLuhnTest(string cardNumber)
        {
            cardNumber = cardNumber.Replace("-", "").Replace(" ", "");
 
            int[] digits = new int[cardNumber.Length];
            for (int i = 0; i < cardNumber.Length; i++)
            {
                // The range check runs before int.Parse, so a letter returns false instead of
                // throwing.
                if (cardNumber[i] < '0' || cardNumber[i] > '9')
                {
                    return false;
                }
                digits[i] = int.Parse(cardNumber.Substring(i, 1));
            }

            int sum = 0;
            // alt starts as false, so the last digit (the check digit) is added without doubling.
            bool alt = false;
            for (int i = digits.Length - 1; i >= 0; i--)
            {
                int curDigit = digits[i];
                if (alt)
                {
                    curDigit *= 2;
                    if (curDigit > 9)
                    {
                        curDigit -= 9;
                    }
                }
                sum += curDigit;
                alt = !alt;
            }
            // An input with no digits left after stripping sums to 0 and so returns true.
            return (sum % 10 == 0);
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
            
        }
    }
}
