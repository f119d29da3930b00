/*
 * Shows the past invoices handed over through navigation. On arrival it reads the paged result
 * from the PastInvoices parameter, gives the invoices alternating white and grey row colors from
 * application resources, and publishes them as Invoices. Activity and ActivityDone bracket that
 * work, and a page view is tracked for analytics. GoBackCommand pops the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Sandpiper.Models;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using Xamarin.Forms;

namespace Sandpiper.ViewModels
{
    public class PastInvoicesViewModel : BindableBase, INavigationAware
    {
        private readonly INavigationService _navigationService;
        public DelegateCommand GoBackCommand => new DelegateCommand(GoBack);

        private List<BrarafenContractsPortalModelInvoice> _invoices;
        public List<BrarafenContractsPortalModelInvoice> Invoices
        {
            get => _invoices;
            set => SetProperty(ref _invoices, value);
        }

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

        private bool _activityDone;
        public bool ActivityDone
        {
            get => _activityDone;
            set => SetProperty(ref _activityDone, value);
        }

        private async void GoBack()
        {
            await _navigationService.GoBackAsync();
        }

        public PastInvoicesViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        /// <summary>
        /// Uses the same resource scan as the menu view model, keeping every key that contains
        /// "Color". The loop in OnNavigatedTo needs both "greyColor" and "whiteColor" to exist, or
        /// the lookup throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, object> GetColors()
        {
            Dictionary<string, object> colors = new Dictionary<string, object>();
            var resources = Application.Current.Resources;
            foreach (var entry in resources)
            {
                if (entry.Key.Contains("Color"))
                {
                    colors.Add(entry.Key, entry.Value);
                }
            }
            return colors;
        }
        
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            Title = "PAYMENT HISTORY";
            Analytics.GASConnect.Track_App_Page("PaymentHistory");
            // Invoices and the two flags are reset on every arrival, and the finished list
            // replaces Invoices in a single assignment at the end.
            Invoices = new List<BrarafenContractsPortalModelInvoice>();
            Activity = true;
            ActivityDone = false;
            // An empty paged list is used when no PastInvoices parameter is given. A value under
            // that key must be castable to this type, or the cast below throws
            // InvalidCastException.
            BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelInvoiceBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull pastInvoices = new BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelInvoiceBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull();
            if(parameters.ContainsKey("PastInvoices"))
            {
                pastInvoices = (BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelInvoiceBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull)parameters["PastInvoices"];
            }
            Dictionary<string, object> colors = GetColors();

            List<BrarafenContractsPortalModelInvoice> newInvoices = new List<BrarafenContractsPortalModelInvoice>();
            // Colors alternate starting with white: the first invoice is white, the second grey,
            // the third white again, and so on. The color is written onto each invoice object as
            // it is added.
            bool wasGrey = false;
            foreach(BrarafenContractsPortalModelInvoice invoice in pastInvoices.Results)
            {
                if (wasGrey)
                    invoice.Color = colors["greyColor"];
                else
                    invoice.Color = colors["whiteColor"];
                wasGrey = !wasGrey;
                newInvoices.Add(invoice);
            }
            Invoices = newInvoices;
            Activity = false;
            ActivityDone = true;
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
            
        }
    }
}
