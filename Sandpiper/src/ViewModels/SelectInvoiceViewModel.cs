/*
 * Pairs one invoice summary with a bindable selected flag; PayMyBillViewModel uses it as a group
 * header key and flips Selected to expand or collapse the items under it.
 */
using Prism.Mvvm;
using Sandpiper.Service.Models;

namespace Sandpiper.ViewModels
{
    public class SelectInvoiceViewModel : BindableBase
    {
        private BrarafenContractsPortalModelInvoiceSummary _invSummary;
        public BrarafenContractsPortalModelInvoiceSummary InvSummary { get => _invSummary; set => SetProperty(ref _invSummary, value); }

        private bool _selected;
        public bool Selected { get => _selected; set { SetProperty(ref _selected, value); RaisePropertyChanged("Selected"); } }
    }
}
