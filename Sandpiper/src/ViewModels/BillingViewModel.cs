/*
 * View model for the billing screen. The constructor starts two loads without awaiting them:
 * billing information sets the capability flags from BillingType, and open invoices set the
 * remaining balance of each invoice and their total. Commands navigate to UpdateBilling, Account,
 * PastInvoices or PayMyBill, and GenerateInvoice refreshes the invoices before opening payment.
 * Activity is the shared busy flag. HTTP errors appear as dialogs showing the response content,
 * and other errors go to AsyncErrorHandler.
 */
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Sandpiper.Behaviors;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using Sandpiper.Services;
using Sandpiper.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Sandpiper.Analytics;

namespace Sandpiper.ViewModels
{
	public class BillingViewModel : BindableBase, INavigationAware
	{
        private readonly INavigationService _navigationService;
		private readonly IPortalServiceClient _serviceClient;
		private readonly IPageDialogService _dialogService;
		private List<BrarafenContractsPortalModelInvoice> _openInvoices;
		private bool _activity;
		private string _title;
		private double _totalDueOnAccount;
		private bool _hasAmountDue;
		private bool _hasNoAmountDue;
		private bool _canChangePayment;
		private bool _isDirectBill = false;
		private bool _isTPP = false;
		private bool _isPayroll = false;
		private bool _canMakeAPayment = false;
		private int _billingType;
		private string _tppContent;

		/// <summary>
		/// Each command property returns a new DelegateCommand on every read.
		/// </summary>
		public DelegateCommand GenerateInvoiceCommand => new DelegateCommand(GenerateInvoice);
		public DelegateCommand ViewPastInvoicesCommand => new DelegateCommand(ViewPastInvoices);
		public DelegateCommand MakeAPaymentCommand => new DelegateCommand(MakeAPayment);
		public DelegateCommand ManagePaymentCommand => new DelegateCommand(ManagePayment);
		public DelegateCommand DirectDepositCommand => new DelegateCommand(ManageDirectDeposit);

		public List<BrarafenContractsPortalModelInvoice> OpenInvoices
		{
			get { return _openInvoices; }
			set { SetProperty(ref _openInvoices, value); }
		}

		public bool Activity
		{
			get { return _activity; }
			set { SetProperty(ref _activity, value); }
		}

		public string Title
		{
			get { return _title; }
			set { SetProperty(ref _title, value); }
		}

		public double TotalDueOnAccount
		{
			get { return _totalDueOnAccount; }
			set { SetProperty(ref _totalDueOnAccount, value); }
		}

		public bool HasAmountDue
		{
			get { return _hasAmountDue; }
			set 
			{
				SetProperty(ref _hasAmountDue, value);
				// Keeps HasNoAmountDue as the negation of HasAmountDue, so the view can bind to
				// either one.
				HasNoAmountDue = !value;
			}
		}

		public bool HasNoAmountDue
		{
			get { return _hasNoAmountDue; }
			set { SetProperty(ref _hasNoAmountDue, value); }
		}

		public bool CanChangePayment
		{
			get { return _canChangePayment; }
			set { SetProperty(ref _canChangePayment, value); }
		}

		public bool IsDirectBill
		{
			get { return _isDirectBill; }
			set { SetProperty(ref _isDirectBill, value); }
		}

		public bool IsTPP
		{
			get { return _isTPP; }
			set { SetProperty(ref _isTPP, value); }
		}

		public bool IsPayroll
		{
			get { return _isPayroll; }
			set { SetProperty(ref _isPayroll, value); }
		}

		public int BillingType
		{
			get { return _billingType; }
			set { SetProperty(ref _billingType, value); }
		}

		public bool CanMakeAPayment
		{
			get { return _canMakeAPayment; }
			set { SetProperty(ref _canMakeAPayment, value); }
		}

		public string TppContent
		{
			get { return _tppContent; }
			set { SetProperty(ref _tppContent, value); }
		}

		public BillingViewModel(IPortalServiceClient serviceClient, 
                                     IPageDialogService dialogService,
                                     INavigationService navigationService)
		{
			// Activity is cleared by GetBillingInformation when it finishes, and GetOpenInvoices
			// never touches it.
			Activity = true;
            _serviceClient = serviceClient;
			_dialogService = dialogService;
            _navigationService = navigationService;
			// Both loads start without being awaited, so they run concurrently and their property
			// updates can arrive in either order.
			GetBillingInformation();
			GetOpenInvoices();

            // The handler unsubscribes itself, so it runs at most once per constructed view model.
            MessagingCenter.Subscribe<PayMyBill>(this, "ReturnToHomepage", 
			(sender) => 
			{
			    NavigationBackButtonHandler.ReturnToHomepage(_navigationService);
				MessagingCenter.Unsubscribe<PayMyBill>(this, "ReturnToHomepage");
			});
		}

		void ManagePayment()
		{
			var param = new NavigationParameters();
			param.Add("UpdateBilling", true);
			param.Add("BillingType", BillingType);
			// The billing type goes along so UpdateBilling can tell which kind of account it is
			// editing.
			_navigationService.NavigateAsync("UpdateBilling", param);
		}

		void ManageDirectDeposit()		
		{
			_navigationService.NavigateAsync("Account");
		}

		async void ViewPastInvoices()
        {
			try
			{
				var pastInvoices = await _serviceClient.GetInvoices(1, 12);
				// An empty result shows an alert, but navigation to PastInvoices still follows
				// with the empty list.
				if (pastInvoices.Results.Count < 1) {
					await _dialogService.DisplayAlertAsync("Failure", MessageRepository.NoPastInvoices, "OK");
				}

				var parameters = new NavigationParameters();
				parameters.Add("PastInvoices", pastInvoices);
                await _navigationService.NavigateAsync("PastInvoices", parameters);
			}
			catch (Microsoft.Rest.HttpOperationException ex)
			{
                await _dialogService.DisplayAlertAsync("Failure", ex.Response.Content, "OK");
			}
			catch (Exception ex)
			{
				AsyncErrorHandler.HandleException(ex);
			}
        }

		async void GenerateInvoice()
		{
			Activity = true;
            try
            {
				var response = await _serviceClient.GenerateInvoice();
				// Awaited, so MakeAPayment passes the TotalDueOnAccount of the refreshed invoices.
				await GetOpenInvoices();
			    MakeAPayment();
			}
			catch (Microsoft.Rest.HttpOperationException ex)
            {
                await _dialogService.DisplayAlertAsync("Error", ex.Response.Content, "OK");
            }
			catch (Exception ex)
			{
				AsyncErrorHandler.HandleException(ex);
			}
			Activity = false;
		}

		/// <summary>
		/// Resets the total to zero first, so a null or empty invoice list leaves nothing due.
		/// </summary>
		async Task GetOpenInvoices()
		{
			try
			{
				// TotalDueOnAccount is reset before the call, so a failed request leaves the total
				// at zero while OpenInvoices keeps its previous list.
				TotalDueOnAccount = 0;

				var response = await _serviceClient.GetOpenInvoices();
				var openInvoices = new List<BrarafenContractsPortalModelInvoice>();

				foreach (var invoice in response.Invoices) {
					// Remaining is due minus paid, for example 120 due and 45 paid gives 75. An
					// overpaid invoice gives a negative value that lowers the total.
					invoice.Remaining = (double)invoice.TotalDue - (double)invoice.TotalPaid;
					openInvoices.Add(invoice);
				}

				if (openInvoices.Any())
				{
					// For example, remaining values of 75, 0 and 30 sum to a total of 105.
					TotalDueOnAccount = openInvoices.Sum(o => o.Remaining);
				}

				OpenInvoices = new List<BrarafenContractsPortalModelInvoice>(openInvoices);
				// Only a positive total counts as an amount due, so a total of zero or a negative
				// total shows the no-amount-due state.
				HasAmountDue = TotalDueOnAccount > 0;
				HasNoAmountDue = (TotalDueOnAccount <= 0);
			}
			catch (Microsoft.Rest.HttpOperationException ex)
			{
				await _dialogService.DisplayAlertAsync("Error", ex.Response.Content, "OK");
			}
			catch (Exception ex)
			{
				AsyncErrorHandler.HandleException(ex);
			}
		}

        async void GetBillingInformation()
		{
            try
            {
			var billingInfo = await _serviceClient.GetBillingInformation();

				// Without billing information or a billing type, every capability flag stays false.
				if (billingInfo?.BillingType == null)
				{
					Activity = false;
					return;
				}

			BillingType = billingInfo.BillingType.Value;

				// BillingType 1 and 2 allow payment, 3 adds direct bill, 4 marks payroll, and 5
				// marks TPP. Types 4 and 5 disallow payment, and any other value leaves every flag
				// false.
				if (BillingType == 1 || BillingType == 2)
				{
					CanMakeAPayment = true;
				}

				if (BillingType == 3)
				{
					CanMakeAPayment = true;
					IsDirectBill = true;
				}

				if (BillingType == 4)
				{
					IsPayroll = true;
					CanMakeAPayment = false;
				}

				if (BillingType == 5)
				{
					IsTPP = true;
					CanMakeAPayment = false;
					// Not awaited; the third-party text appears once the brand call returns.
					GetThirdPartyPaymentLanguage();
				}
			}
			catch (Microsoft.Rest.HttpOperationException ex)
			{
                await _dialogService.DisplayAlertAsync("Error", ex.Response.Content, "OK");
			}
            // Reached after success or after the HTTP error dialog, so the busy flag ends in both
            // cases.
            Activity = false;
		}

		async void GetThirdPartyPaymentLanguage()
		{
			try
			{
				var brandInfo = await _serviceClient.GetBrandForAccount();
				// The message names the account's brand and its billing phone, both from
				// GetBrandForAccount.
				TppContent = $"You are currently enrolled through a third party payment processor and cannot modify your billing information here." +
						               $"If you wish to make a payment or change your payment information, please call {brandInfo.Name} at {brandInfo.BillingPhone}.";
			}
			catch (Microsoft.Rest.HttpOperationException ex)
			{
				await _dialogService.DisplayAlertAsync("Error", ex.Response.Content, "OK");
			}
			catch (Exception ex)
			{
				AsyncErrorHandler.HandleException(ex);
			}
		}

		void MakeAPayment()
		{
			var parameters = new NavigationParameters();
			// PayMyBill receives the current total and the direct-bill flag, so it shows whatever
			// the last invoice load produced.
			parameters.Add("AmountDue", TotalDueOnAccount);
			parameters.Add("DirectBill", IsDirectBill);

			_navigationService.NavigateAsync("PayMyBill", parameters);
		}

		public void OnNavigatedFrom(INavigationParameters parameters)
		{
		}

		public void OnNavigatedTo(INavigationParameters parameters)
		{
			GASConnect.Track_App_Page("Billing");
			Title = "BILLING";

			if (parameters.ContainsKey("Refresh"))
			{
				// This unsubscribes the Billing-sent message and then resets the stack with an
				// absolute URI, rebuilding the Billing page.
				MessagingCenter.Unsubscribe<Views.Billing>(this, "ReturnToHomepage");

                _navigationService.NavigateAsync("sandpiper:///MasterPage/NavPage/Billing");
			}

			// Open invoices reload on every visit without being awaited, so amounts update after
			// the page appears.
			GetOpenInvoices();
		}

		public void OnNavigatingTo(INavigationParameters parameters)
		{
		}
	}
}
