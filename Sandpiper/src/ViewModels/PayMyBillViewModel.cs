/*
 * Backs the pay-my-bill page. Each arrival through OnNavigatedTo sets Activity, then
 * GetOpenInvoices loads the user's open invoices from the portal service, splits their remaining
 * amounts into a total due by today and a total due later, sets the section flags, and builds one
 * empty, selectable group per invoice. The pay commands turn a choice (all invoices, those due
 * now, one invoice by id, or an empty list for another amount) into an "Invoices" parameter for
 * the ConfirmPayment page. Tapping a group header fills it with that invoice's items, and tapping
 * it again empties it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Sandpiper.Behaviors;
using Sandpiper.Services;
using Sandpiper.Service;
using Sandpiper.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Sandpiper.Service.Models;
using Polly;
using System.Collections.ObjectModel;

namespace Sandpiper.ViewModels
{
    public class PayMyBillViewModel : BindableBase, INavigationAware, INavigatedAware
    {
        #region Fields

        private readonly INavigationService _navigationService;
        private readonly IPortalServiceClient _serviceClient;
        private readonly IPageDialogService _dialogService;
        private bool _activity = false;
        private string _title;
        private decimal _totalDueOnAccount;
        private decimal _totalFutureDueOnAccount;
        private bool _hasAmountDue;
        private bool _hasCurrentInvoices;
        private bool _hasFutureInvoices;
        private bool _hasNoAmountDue;
        /// <summary>
        /// Replaced with a new list at the start of every load; every pay command and the header
        /// toggle read from it.
        /// </summary>
        private List<BrarafenContractsPortalModelInvoiceSummary> _openInvoices;
        /// <summary>
        /// One group per distinct invoice id; the key holds the invoice and its selected state, and
        /// the items stay empty except while the header is expanded.
        /// </summary>
        private ObservableCollection<Grouping<SelectInvoiceViewModel, BrarafenContractsPortalModelInvoiceItemSummary>> _invoiceSummaries;
        /// <summary>
        /// Earliest due date after today, set only when some amount is due later; AfterDateLabel
        /// reads it.
        /// </summary>
        private DateTime _afterDate;
        #endregion

        #region Commands

        /// <summary>
        /// Each getter builds a new DelegateCommand on every read, with no CanExecute check.
        /// </summary>
        public DelegateCommand TotalAmountCommand
        {
            get { return new DelegateCommand(OnTotalAmount); }
        }

        public DelegateCommand OtherAmountSelectedCommand
        {
            get { return new DelegateCommand(OnOtherAmmount); }
        }

        public DelegateCommand CurrentlyDueCommand
        {
            get { return new DelegateCommand(PayCurrentlyDueInvoices); }
        }

        public DelegateCommand PayAllInvoicesCommand
        {
            get { return new DelegateCommand(PayAllInvoices); }
        }

        public DelegateCommand<Grouping<SelectInvoiceViewModel, BrarafenContractsPortalModelInvoiceItemSummary>> HeaderSelectedCommand
        {
            get
            {
                return new DelegateCommand<Grouping<SelectInvoiceViewModel, BrarafenContractsPortalModelInvoiceItemSummary>>(g =>
                {
                    if (g == null) return;

                    // The flag is flipped first and the new state decides the action. Example: a
                    // header for an invoice with 3 items shows 3 rows after one tap and none after
                    // a second tap.
                    g.Key.Selected = !g.Key.Selected;

                    if (g.Key.Selected)
                    {
                        // Matches on invoice id rather than reference, so if several open invoices
                        // share the id, all their items are appended under the one header.
                        OpenInvoices.Where(i => i.InvoiceId == g.Key.InvSummary.InvoiceId).ForEach(i => i.Items.ForEach(g.Add));
                    }
                    else
                    {
                        g.Clear();
                    }
                });
            }
        }

        public DelegateCommand<int?> PayInvoiceCommand
        {
            get { return new DelegateCommand<int?>(PayInvoice); }
        }


        #endregion

        #region Data Bindings

        public bool Activity
        {
            get => _activity;
            set { SetProperty(ref _activity, value); }
        }

        public string Title
        {
            get => _title;
            set { SetProperty(ref _title, value); }
        }

        public decimal TotalDueOnAccount
        {
            get => _totalDueOnAccount;
            set { SetProperty(ref _totalDueOnAccount, value); }
        }

        public decimal TotalFutureDueOnAccount
        {
            get => _totalFutureDueOnAccount;
            set { SetProperty(ref _totalFutureDueOnAccount, value); }
        }

        public bool HasAmountDue
        {
            get => _hasAmountDue;
            set
            {
                SetProperty(ref _hasAmountDue, value);
                // Keeps HasNoAmountDue the inverse of this flag whenever the setter runs.
                HasNoAmountDue = !value;
            }
        }

        public bool HasCurrentInvoices
        {
            get => _hasCurrentInvoices;
            set { SetProperty(ref _hasCurrentInvoices, value); }
        }

        public bool HasFutureInvoices
        {
            get => _hasFutureInvoices;
            set { SetProperty(ref _hasFutureInvoices, value); }
        }

        public bool HasNoAmountDue
        {
            get => _hasNoAmountDue;
            set { SetProperty(ref _hasNoAmountDue, value); }
        }

        public List<BrarafenContractsPortalModelInvoiceSummary> OpenInvoices
        {
            get => _openInvoices;
            set { SetProperty(ref _openInvoices, value); }
        }

        public ObservableCollection<Grouping<SelectInvoiceViewModel, BrarafenContractsPortalModelInvoiceItemSummary>> InvoiceSummaries
        {
            get => _invoiceSummaries;
            set { SetProperty(ref _invoiceSummaries, value); }
        }

        /// <summary>
        /// Computed from the local clock on each read (month name, two-digit day, four-digit year),
        /// and no change notification is raised for it.
        /// </summary>
        public string CurrentDateLabel => $"As of {DateTime.Now.ToString("MMMM dd yyyy")}";

        /// <summary>
        /// Needs a manual change notification, which GetOpenInvoices raises after it sets
        /// _afterDate.
        /// </summary>
        public string AfterDateLabel => $"After {_afterDate.ToString("MMMM dd yyyy")}";

        #endregion

        #region Constructor

        public PayMyBillViewModel(IPortalServiceClient serviceClient, IPageDialogService dialogService, INavigationService navigationService)
        {
            _serviceClient = serviceClient;
            _dialogService = dialogService;
            _navigationService = navigationService;

            // The handler unsubscribes itself after the first message, so each subscription serves
            // one return to the home page.
            MessagingCenter.Subscribe<PayMyBill>(this, "ReturnToHomepage", (sender) =>
            {
                NavigationBackButtonHandler.ReturnToHomepage(_navigationService);
                MessagingCenter.Unsubscribe<PayMyBill>(this, "ReturnToHomepage");
            });
        }

        #endregion

        void GetInvoiceData(Grouping<SelectInvoiceViewModel, PetItem> invoiceGroup)
        {
        }

        #region Public Functions

        private void ManagePayment()
        {
            _navigationService.NavigateAsync("UpdateBilling");
        }

        private void ManageDirectDeposit()
        {
            _navigationService.NavigateAsync("DirectDeposit");
        }

        #endregion


        private void OnOtherAmmount()
        {
            // An empty list is passed, so the confirm page receives no preselected invoices.
            GoToConfirmPayment(new List<BrarafenContractsPortalModelInvoiceSummary>());
        }

        private async void GetPaymentSummaries()
        {
            BrarafenContractsPortalModelPaymentSummaryCollection summaries = await _serviceClient.GetPaymentSummaries();
        }

        private void OnTotalAmount()
        {
        }

        #region Get Open Invoices
        /// <summary>
        /// Gets open invoices for the current user
        /// </summary>
        private async void GetOpenInvoices()
        {
            // The old list is dropped before the request, so the pay commands see an empty list
            // while the call is pending.
            OpenInvoices = new List<BrarafenContractsPortalModelInvoiceSummary>();

            // Will actually get this on completion of the webcall
            TotalDueOnAccount = 0;
            TotalFutureDueOnAccount = 0;

            // A null result or a failed call leaves the flags and groups from the previous load as
            // they were; only Activity is cleared.
            IList<BrarafenContractsPortalModelInvoiceSummary> receivedInvoices = null;
            try
            {
                receivedInvoices = await _serviceClient.GetOpenInvoiceSummeries();
            }
            catch (Exception ex)
            {
                // The error is handed off and not rethrown, so the method goes on with
                // receivedInvoices still null.
                AsyncErrorHandler.HandleException(ex);
            }

            if (receivedInvoices != null)
            {
                OpenInvoices.AddRange(receivedInvoices);
                // Cleared first, so sections shown by an earlier load go when nothing is due.
                HasCurrentInvoices = HasFutureInvoices = false;

                if (OpenInvoices.Any())
                {
                    // Due dates are compared with today's date at midnight, so an invoice due
                    // today counts as current. Example: remaining 40 due yesterday, 60 due today
                    // and 25 due next week give 100 now and 25 later. Every invoice must carry a
                    // due date, because reading Value on a null DueDate throws.
                    TotalDueOnAccount = OpenInvoices.Where(i => i.DueDate.Value <= DateTime.Now.Date).Sum(o => o.TotalRemaining);
                    // Only a positive sum shows the current section; a zero or negative sum leaves
                    // it off.
                    if (TotalDueOnAccount > 0) HasCurrentInvoices = true;

                    TotalFutureDueOnAccount = OpenInvoices.Where(i => i.DueDate.Value > DateTime.Now.Date).Sum(o => o.TotalRemaining);
                    if (TotalFutureDueOnAccount == 0)
                        HasFutureInvoices = false;
                    else
                    {
                        HasFutureInvoices = true;
                        // Sorts by due date, keeps those after today and takes the first, which
                        // gives the earliest future due date. A non-zero future sum means at least
                        // one such invoice exists, so First has a match.
                        _afterDate = OpenInvoices.OrderBy(i => i.DueDate.Value).Where(i => i.DueDate.Value > DateTime.Now.Date).First().DueDate.Value;
                        RaisePropertyChanged("AfterDateLabel");
                    }
                }

                // A negative total counts as nothing due.
                HasAmountDue = TotalDueOnAccount > 0;
                HasNoAmountDue = TotalDueOnAccount <= 0;

                ObservableCollection<Grouping<SelectInvoiceViewModel, BrarafenContractsPortalModelInvoiceItemSummary>> invoiceSummeries = new ObservableCollection<Grouping<SelectInvoiceViewModel, BrarafenContractsPortalModelInvoiceItemSummary>>();
                // Each invoice is wrapped unselected, and only the first wrapper per InvoiceId is
                // kept. Example: ids 5, 5 and 8 give two headers.
                List<SelectInvoiceViewModel> selectCategories = OpenInvoices.Select(x => new SelectInvoiceViewModel { InvSummary = x, Selected = false }).GroupBy(sc => new { sc.InvSummary.InvoiceId }).Select(g => g.First()).ToList();

                selectCategories.ForEach(sc => invoiceSummeries.Add(new Grouping<SelectInvoiceViewModel, BrarafenContractsPortalModelInvoiceItemSummary>(sc, new List<BrarafenContractsPortalModelInvoiceItemSummary>())));

                // A whole new collection replaces the old one, so headers expanded during an
                // earlier load come back collapsed.
                InvoiceSummaries = invoiceSummeries;
            }

            // Reached after success, an empty result, a null result or a caught failure.
            Activity = false;
        }

        #endregion

        #region Pay Invoices

        private void PayCurrentlyDueInvoices()
        {
            // Uses the same today-inclusive cut as TotalDueOnAccount, so the invoices sent match
            // the amount shown as due.
            GoToConfirmPayment(OpenInvoices.Where(i => i.DueDate.Value <= DateTime.Now.Date).ToList());
        }

        private void PayAllInvoices()
        {
            // The OpenInvoices list object itself is passed as the parameter.
            GoToConfirmPayment(OpenInvoices);
        }

        /// <summary>
        /// The invoices travel under the key "Invoices", and the navigation is started without
        /// being awaited.
        /// </summary>
        public void GoToConfirmPayment(List<BrarafenContractsPortalModelInvoiceSummary> invoices)
        {
            NavigationParameters parameters = new NavigationParameters()
            {
                { "Invoices", invoices },
            };

            _navigationService.NavigateAsync("ConfirmPayment", parameters);
        }

        public void PayInvoice(int? invoiceId)
        {
            // First throws if no open invoice has the id, and reading Value throws if the id is
            // null.
            List<BrarafenContractsPortalModelInvoiceSummary> invoices = new List<BrarafenContractsPortalModelInvoiceSummary>
                        {
                            OpenInvoices.First(i => i.InvoiceId == invoiceId.Value)
                        };

            GoToConfirmPayment(invoices);
        }

        #endregion


        #region INavigationAware Interface
        public  void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        public  void OnNavigatedTo(INavigationParameters parameters)
        {
            // Set before loading; GetOpenInvoices clears it when it finishes.
            Activity = true;
            if (parameters.ContainsKey("Refresh"))
            {
                // Removed before navigating to an absolute path that rebuilds the page stack, and
                // the code below still runs a load on this instance.
                MessagingCenter.Unsubscribe<PayMyBill>(this, "ReturnToHomepage");
                // Refresh
                _navigationService.NavigateAsync("sandpiper:///MasterPage/NavPage/PayMyBill");
            }

            if (parameters.ContainsKey("DirectBill"))
            {
                bool success = (bool)parameters["DirectBill"];

                if (success)
                {
                    // do nothing
                }
            }
            //Check for retUrl from One Time Payment
            if (parameters.ContainsKey("OneTimePaymentInfo"))
            {
                string tempretGatway = string.Empty;
                string tokenId = string.Empty;

            }
            // GetOpenInvoices is async void and is not awaited, so Title is set while the load is
            // still running.
            GetOpenInvoices();
            Title = "PAY MY BILL";
        }

        public  void OnNavigatingTo(INavigationParameters parameters)
        {

        }

        #endregion

    }
}
