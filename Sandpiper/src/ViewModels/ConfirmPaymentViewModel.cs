/*
 * Drives a payment confirmation screen: it takes the invoices and any one-time billing record
 * handed over by navigation, works out the amount, and submits a payment through the portal
 * service client. OnNavigatedTo stores the invoice list, sets the invoice flags and total, and
 * starts GetPaymentSummaries, which fills DefaultPaymentSummary or clears CanUseDefault in the
 * background. OnPaymentCommand reads that state, asks the user to confirm, then builds one of four
 * payment requests for default or one-time billing and for one invoice or otherwise. It calls the
 * matching service method and, on success, returns to the billing page. Activity serves as the
 * busy flag for the whole flow.
 */
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using Sandpiper.Services;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Sandpiper.Analytics;
using Microsoft.AppCenter.Crashes;

namespace Sandpiper.ViewModels
{
    /// <summary>
    /// The constructor and OnNavigatedTo set up the state OnPaymentCommand reads, so a payment can
    /// only be built after navigation has delivered its parameters.
    /// </summary>
    public class ConfirmPaymentViewModel : BindableBase, INavigatedAware
    {
        private readonly INavigationService _navigationService;
        private readonly IPortalServiceClient _serviceClient;
        private readonly IPageDialogService _dialogService;

        #region Constructor
        public ConfirmPaymentViewModel(IPortalServiceClient serviceClient,
                                            IPageDialogService dialogService,
                                            INavigationService navigationService)
        {
            // Starts busy; OnNavigatedTo clears it once the navigation parameters are applied.
            Activity = true;
            _serviceClient = serviceClient;
            _dialogService = dialogService;
            _navigationService = navigationService;

            UseDefaultPayment = true;
            CanUseDefault = true;
            // Fills the expiry year and month lists before any view binds to them.
            GenerateCreditCardExpiration();
            // Card and ACH details start as empty objects rather than null, so bindings to their
            // members have a target.
            _creditCardDetails = new BrarafenContractsPortalModelCreditCardDetails();
            _aCHDetails = new BrarafenContractsPortalModelACHDetails();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Each read of this property creates a new command bound to OnPaymentCommand.
        /// </summary>
        public DelegateCommand PaymentCommand => new DelegateCommand(OnPaymentCommand);

        private bool _activity;
        /// <summary>
        /// Busy flag: set in the constructor and again before the service call, and cleared on each
        /// early exit that follows the confirmation, after the call, and in both catch blocks.
        /// </summary>
        public bool Activity
        {
            get
            {
                return this._activity;
            }
            set
            {
                this.SetProperty(ref this._activity, value);
            }
        }

        private bool _canUseDefault = true;
        /// <summary>
        /// Only GetPaymentSummaries clears this, when the service returns no summaries.
        /// </summary>
        public bool CanUseDefault
        {
            get
            {
                return this._canUseDefault;
            }
            set
            {
                this.SetProperty(ref this._canUseDefault, value);
            }
        }

        private bool _useDefaultPayment;
        /// <summary>
        /// Kept as the opposite of UseOneTimePayment by the two toggle commands; selects which
        /// branch OnPaymentCommand takes.
        /// </summary>
        public bool UseDefaultPayment
        {
            get
            {
                return this._useDefaultPayment;
            }
            set
            {
                this.SetProperty(ref this._useDefaultPayment, value);
            }
        }

        private BrarafenContractsPortalModelPaymentSummary _paymentSummary;
        public BrarafenContractsPortalModelPaymentSummary PaymentSummary
        {
            get
            {
                return this._paymentSummary;
            }
            set
            {
                this.SetProperty(ref this._paymentSummary, value);
            }
        }

        private BrarafenContractsPortalModelPaymentDetail _paymentDetail;
        public BrarafenContractsPortalModelPaymentDetail PaymentDetail
        {
            get
            {
                return this._paymentDetail;
            }
            set
            {
                this.SetProperty(ref this._paymentDetail, value);
            }
        }

        private bool _isCreditCardPayment;
        public bool IsCreditCardPayment
        {
            get
            {
                return this._isCreditCardPayment;
            }
            set
            {
                this.SetProperty(ref this._isCreditCardPayment, value);
            }
        }

        private bool _isACHPayment;
        public bool IsACHPayment
        {
            get
            {
                return this._isACHPayment;
            }
            set
            {
                this.SetProperty(ref this._isACHPayment, value);
            }
        }

        private bool _hasInvoices;
        public bool HasInvoices
        {
            get
            {
                return this._hasInvoices;
            }
            set
            {
                this.SetProperty(ref this._hasInvoices, value);
            }
        }

        private bool _hasMultipleInvoices;
        public bool HasMultipleInvoices
        {
            get
            {
                return this._hasMultipleInvoices;
            }
            set
            {
                this.SetProperty(ref this._hasMultipleInvoices, value);
            }
        }

        private bool _hasSingleInvoice;
        public bool HasSingleInvoice
        {
            get
            {
                return this._hasSingleInvoice;
            }
            set
            {
                this.SetProperty(ref this._hasSingleInvoice, value);
            }
        }
        
        /// <summary>
        /// Filled by GenerateCreditCardExpiration with year strings for a picker.
        /// </summary>
        private List<string> _creditCardExpirationYears;
        public List<string> CreditCardExpirationYears
        {
            get { return _creditCardExpirationYears; }
            set { SetProperty(ref _creditCardExpirationYears, value); }
        }

        private List<string> _creditCardExpirationMonths;
        public List<string> CreditCardExpirationMonths
        {
            get { return _creditCardExpirationMonths; }
            set { SetProperty(ref _creditCardExpirationMonths, value); }
        }

        private string _month;
        //User entered Month
        public string Month
        {
            get { return _month; }
            set { SetProperty(ref _month, value); }
        }

        private string _invoiceNumber;
        public string InvoiceNumber
        {
            get { return _invoiceNumber; }
            set { SetProperty(ref _invoiceNumber, value); }
        }

        private string _dueDate;
        public string DueDate
        {
            get { return _dueDate; }
            set { SetProperty(ref _dueDate, value); }
        }

        private double _year;
        //User entered Year
        public double Year
        {
            get { return _year; }
            set { SetProperty(ref _year, value); }
        }

        private int _creditCardType;
        public int CreditCardType
        {
            get
            {
                return this._creditCardType;
            }
            set
            {
                this.SetProperty(ref this._creditCardType, value);
            }
        }

        private double _paymentAmount;
        /// <summary>
        /// Used as the payment amount only when no invoices were passed in.
        /// </summary>
        public double PaymentAmount
        {
            get { return _paymentAmount; }
            set { SetProperty(ref _paymentAmount, value); }
        }

        private BrarafenContractsPortalModelCreditCardDetails _creditCardDetails;
        public BrarafenContractsPortalModelCreditCardDetails CreditCardDetails
        {
            get
            {
                return this._creditCardDetails;
            }
            set
            {
                this.SetProperty(ref this._creditCardDetails, value);
            }
        }

        private BrarafenContractsPortalModelACHDetails _aCHDetails;
        public BrarafenContractsPortalModelACHDetails ACHDetails
        {
            get
            {
                return this._aCHDetails;
            }
            set
            {
                this.SetProperty(ref this._aCHDetails, value);
            }
        }

        private BrarafenContractsPortalModelBillingInformation _oneTimePaymentInfo;
        public BrarafenContractsPortalModelBillingInformation OneTimePaymentInfo
        {
            get { return _oneTimePaymentInfo; }
            set { SetProperty(ref _oneTimePaymentInfo, value); }
        }

        private bool _useOneTimePayment;
        public bool UseOneTimePayment
        {
            get { return _useOneTimePayment; }
            set { SetProperty(ref _useOneTimePayment, value); }
        }

        private bool _haveOneTimeInfo;
        public bool HaveOneTimeInfo
        {
            get { return _haveOneTimeInfo; }
            set { SetProperty(ref _haveOneTimeInfo, value); }
        }

        private decimal _invoiceTotal;
        /// <summary>
        /// Sum of TotalRemaining over the passed invoices, held as decimal and converted to double
        /// when the payment is built.
        /// </summary>
        public decimal InvoiceTotal
        {
            get { return _invoiceTotal; }
            set { SetProperty(ref _invoiceTotal, value); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Runs after UseOneTimePayment has changed, sets UseDefaultPayment to its opposite, and
        /// opens UpdateBilling in one-time mode when one-time payment is chosen.
        /// </summary>
        public DelegateCommand UseOneTimePaymentCommand => new DelegateCommand(async () => {
            { 
                UseDefaultPayment = !UseOneTimePayment;

                if (!UseDefaultPayment)
                {
                    NavigationParameters navParams = new NavigationParameters();
                    // OnNavigatedTo reads a OneTimePaymentInfo parameter if one arrives when this
                    // page is navigated to again.
                    navParams.Add("OneTimePayment", true);
                    await _navigationService.NavigateAsync("UpdateBilling", navParams);
                }
            }
        });

        /// <summary>
        /// Mirrors the other toggle so that exactly one of the two payment modes is flagged.
        /// </summary>
        public DelegateCommand UseDefaultPaymentCommand => new DelegateCommand(() => {
            {
                UseOneTimePayment = !UseDefaultPayment; 
            }
        });

        private BrarafenContractsPortalModelPaymentSummary _defaultPaymentSummary;
        /// <summary>
        /// First summary returned by GetPaymentSummaries; stays null while that call is pending or
        /// if it fails, which the check in OnPaymentCommand relies on.
        /// </summary>
        public BrarafenContractsPortalModelPaymentSummary DefaultPaymentSummary
        {
            get
            {
                return this._defaultPaymentSummary;
            }
            set
            {
                this.SetProperty(ref this._defaultPaymentSummary, value);
            }
        }
        #endregion

        #region COMMANDS
        /// <summary>
        /// async void, so the command does not await it and exceptions are handled inside. The
        /// order is: guard the default path, choose the amount, reject zero, confirm with the user,
        /// then submit.
        /// </summary>
        private async void OnPaymentCommand()
        {
            // CanUseDefault is only cleared when GetPaymentSummaries finds no summaries, and
            // DefaultPaymentSummary stays null until it has found one, so the default path would
            // have no billing record to charge.
            if((!CanUseDefault || DefaultPaymentSummary == null) && UseDefaultPayment)
            {
                await _dialogService.DisplayAlertAsync("Error", "You have no payment method on file.", "OK");
                return;
            }

            // The invoice total wins when invoices exist. For example, two invoices with 40.00 and
            // 25.50 remaining give 65.5.
            var amount = 0.0;
            if (HasInvoices)
            {
                amount = (double)InvoiceTotal;
            }
            else
            {
                amount = PaymentAmount;
            }

            // Compared exactly, so only a true zero is rejected here.
            if(amount == 0.0)
            {
                await _dialogService.DisplayAlertAsync("Error", "You can't submit a $0.00 payment.", "OK");
                Activity = false;
                return;
            }

            // {0:C} formats the amount as currency for the current culture, e.g. $65.50 under a US
            // culture.
            string message = string.Format("You are about to make a payment of {0:C}. Are you sure you want to continue? ", amount);
            var action = await _dialogService.DisplayAlertAsync("Confirmation", message, "Yes", "No");

            // Declining leaves the screen unchanged, with no service call.
            if (!action)
                return;
            
            Activity = true;

            var response = new BrarafenContractsPortalModelPaymentResponse();
            try
            {
                if (UseDefaultPayment)
                {
                    // Fetches the full payment detail for the default billing record so its card
                    // or ACH data can be copied into the new request.
                    var billingInfo = await _serviceClient.GetPaymentDetail((int)DefaultPaymentSummary.BillingInformationId);
                    // HasSingleInvoice is set only after a one-element list is stored in
                    // passedInvoices, so index 0 exists here.
                    if (HasSingleInvoice)
                    {
                        var newPaymentDetail = new BrarafenContractsPortalModelPaymentDetailSingleInvoice()
                        {
                            AchDetails = billingInfo.AchDetails,
                            CreditCardDetails = billingInfo.CreditCardDetails,
                            BillingType = billingInfo.BillingType,
                            BillingInformationId = billingInfo.BillingInformationId,
                            Amount = amount,
                            InvoiceId = passedInvoices[0].InvoiceId
                        };

                        response = await _serviceClient.PayInvoice(newPaymentDetail);
                    }
                    else
                    {
                        // Used for several invoices or none: the plain Pay call gets only the
                        // amount, with no invoice id.
                        var newPaymentDetail = new BrarafenContractsPortalModelPaymentDetail()
                        {
                            AchDetails = billingInfo.AchDetails,
                            CreditCardDetails = billingInfo.CreditCardDetails,
                            BillingType = billingInfo.BillingType,
                            BillingInformationId = billingInfo.BillingInformationId,
                            Amount = amount
                        };

                        response = await _serviceClient.Pay(newPaymentDetail);
                    }
                }
                else
                {
                    // Null when no OneTimePaymentInfo parameter arrived, or when it was not a
                    // billing-information object, because OnNavigatedTo reads it with an as cast.
                    if (OneTimePaymentInfo == null)
                    {
                        await _dialogService.DisplayAlertAsync("Error", "Please re-enter one-time payment information!", "OK");
                        Activity = false;
                        return;
                    }

                    // Same single-invoice rule as the default branch, but the card, ACH and
                    // billing type come from the one-time record.
                    if (HasSingleInvoice)
                    {
                        var paymentDetails = new BrarafenContractsPortalModelPaymentDetailSingleInvoice()
                        {
                            CreditCardDetails = OneTimePaymentInfo.CreditCardDetails,
                            AchDetails = OneTimePaymentInfo.AchDetails,
                            BillingType = OneTimePaymentInfo.BillingType,
                            Amount = amount,
                            BillingInformationId = -1,
                            InvoiceId = passedInvoices[0].InvoiceId
                        };

                        response = await _serviceClient.PayInvoiceOneTime(paymentDetails);
                    }
                    else
                    {
                        // Several invoices or none with one-time billing: the summed or entered
                        // amount goes to PayOneTime with no invoice id.
                        var paymentDetails = new BrarafenContractsPortalModelPaymentDetail()
                        {
                            CreditCardDetails = OneTimePaymentInfo.CreditCardDetails,
                            AchDetails = OneTimePaymentInfo.AchDetails,
                            BillingType = OneTimePaymentInfo.BillingType,
                            Amount = amount,
                            BillingInformationId = -1
                        };

                        response = await _serviceClient.PayOneTime(paymentDetails);
                    }
                }

                // Activity is cleared before any result dialog, and in the catches for service
                // and other errors, so it is not left on while the user reads the outcome.
                Activity = false;

                // IsSuccess is nullable; reading Value when it is null throws, and the general
                // catch below handles that.
                if (response.IsSuccess.Value)
                {
                    GASConnect.Track_App_Event(GAEventCategory.Billing, "Payment made");
                    await _dialogService.DisplayAlertAsync("Success", MessageRepository.SuccessfulPayment, "OK");
                    // The path begins with a slash, so Prism resets the navigation stack and this
                    // page is no longer on it.
                    await _navigationService.NavigateAsync("/MasterPage/NavPage/Billing");
                }
                else
                {
                    // A failed response shows the service's own message and stays on this page so
                    // the user can retry.
                    await _dialogService.DisplayAlertAsync("Error", response.Message, "OK");
                }
            }
            catch (Microsoft.Rest.HttpOperationException e)
            {
                Activity = false;
                // Service HTTP errors show the raw response body to the user.
                await _dialogService.DisplayAlertAsync("Error", e.Response.Content, "OK");
            }
            catch (Exception ex)
            {
                Activity = false;
                // Any other exception goes to AsyncErrorHandler and no dialog is shown here.
                AsyncErrorHandler.HandleException(ex);
            }
        }
        #endregion 

        #region Services
        /// <summary>
        /// Get Payment Summaries
        /// </summary>
        async void GetPaymentSummaries()
        {
            // Because this method is async void, OnNavigatedTo continues without waiting for it to
            // finish.
            try
            {
                BrarafenContractsPortalModelPaymentSummaryCollection paymentSummaryCollection = await _serviceClient.GetPaymentSummaries();
                // A null collection and a null or empty list are treated alike: they clear
                // CanUseDefault.
                var paymentSummaries = paymentSummaryCollection?.PaymentSummaries;
                if (paymentSummaries != null && paymentSummaries.Count > 0)
                    DefaultPaymentSummary = paymentSummaries[0];
                else
                    CanUseDefault = false;
            }
            catch (Microsoft.Rest.HttpOperationException e)
            {
                // On a service error neither property changes, so DefaultPaymentSummary stays null
                // and the default path stays blocked.
                await _dialogService.DisplayAlertAsync("Error", e.Response.Content, "OK");
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);
            }
        }
        #endregion

        #region Util
        /// <summary>
        /// If the current year is Y, the years run from Y through Y+11, twelve entries in all.
        /// </summary>
        void GenerateCreditCardExpiration()
        {
            List<string> availableYears = new List<string>();
            for (int i = 0; i < 12; i++)
            {
                availableYears.Add(DateTime.Now.AddYears(i).Year.ToString());
            }
            CreditCardExpirationYears = availableYears;

            // Months are zero-padded two-digit strings from 01 to 12.
            List<string> availableMonths = new List<string> { "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12" };

            CreditCardExpirationMonths = availableMonths;
        }
        #endregion

        /// <summary>
        /// Required by INavigatedAware; nothing is saved when leaving the page.
        /// </summary>
        public void OnNavigatedFrom(INavigationParameters parameters)
        {

        }

        /// <summary>
        /// Set only when an Invoices parameter arrives, and null until then. It is indexed only
        /// when HasSingleInvoice is true.
        /// </summary>
        private List<BrarafenContractsPortalModelInvoiceSummary> passedInvoices;

        /// <summary>
        /// Runs on every navigation to this page, including the return from UpdateBilling, so
        /// summaries are fetched again each time.
        /// </summary>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("Invoices"))
            {
                // A direct cast, so a value of another type under this key throws instead of
                // becoming null.
                passedInvoices = (List<BrarafenContractsPortalModelInvoiceSummary>)parameters["Invoices"];
                if (passedInvoices.Count > 0)
                {
                    // Example: invoices with 40.00 and 25.50 remaining give InvoiceTotal 65.50.
                    InvoiceTotal = passedInvoices.Sum(i => i.TotalRemaining);

                    // With more than one invoice, only the total is shown. With exactly one, its
                    // number and due date are shown as well.
                    if (passedInvoices.Count > 1)
                        HasMultipleInvoices = true;
                    else
                    {
                        InvoiceNumber = passedInvoices[0].InvoiceNumber;
                        DueDate = passedInvoices[0].DueDateFormatted;
                        HasSingleInvoice = true;
                    }

                    HasInvoices = true;
                }
                else
                {
                    // An empty list leaves the amount to PaymentAmount.
                    HasInvoices = false;
                }
            }

            if (parameters.ContainsKey("OneTimePaymentInfo"))
            {
                OneTimePaymentInfo = parameters["OneTimePaymentInfo"] as BrarafenContractsPortalModelBillingInformation;
            }

            // Started without awaiting. Activity is cleared right after, so the busy flag is off
            // while summaries may still be loading.
            GetPaymentSummaries();
            Activity = false;
        }
    }
}
