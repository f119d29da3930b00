/*
 * Popup showing an invoice's line items, with the invoice id and formatted due date in its header.
 * The pay button closes the popup and then runs the caller's pay command with the invoice id. The
 * back button only closes it, and hardware back and background taps are ignored.
 */
using System;
using System.Windows.Input;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views.Popups
{
    public partial class PopupInvoiceLinesPage : PopupPage
    {
        /// <summary>
        /// Supplied by the opening page and executed with the invoice id rather than the summary
        /// object.
        /// </summary>
        ICommand PayCommand;
        BrarafenContractsPortalModelInvoiceSummary _invoice;
        public PopupInvoiceLinesPage(BrarafenContractsPortalModelInvoiceSummary invoice, ICommand payCommand)
        {
            InitializeComponent();
            _invoice = invoice;

            lblInvoiceNumber.Text = $"Invoice details for {invoice.InvoiceId}";
            lblDueDate.Text = invoice.DueDateFormatted;

            lvLineItems.ItemsSource = invoice.Items;
            PayCommand = payCommand;
        }


        private void btnPayInvoice_Clicked(object sender, EventArgs e)
        {
            // The pop is started without being awaited, and then the command runs.
            PopupNavigation.Instance.PopAsync(true);
            PayCommand.Execute(_invoice.InvoiceId);
        }

        private void BtnBack_Clicked(object sender, EventArgs e)
        {
            PopupNavigation.Instance.PopAsync(true);
        }

        protected override bool OnBackButtonPressed() => true;
        protected override bool OnBackgroundClicked() => false;
    }
}
