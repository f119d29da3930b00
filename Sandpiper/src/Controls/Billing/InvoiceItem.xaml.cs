/*
 * Shows one invoice summary as a card. Setting Invoice copies its total, number, due date and line
 * items into the child controls and makes its id the pay button's command parameter.
 * CommandInButton supplies the command itself, so a list can bind both per row. Tapping the header
 * shows the line items inline, except on iOS, where they open in a popup that gets the same
 * invoice and pay command.
 */
using Sandpiper.Service.Models;
using Sandpiper.Views.Popups;
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Controls.Billing
{
    public partial class InvoiceItem : ContentView
    {
        public static readonly BindableProperty InvoiceProperty =
            BindableProperty.Create(nameof(Invoice), typeof(BrarafenContractsPortalModelInvoiceSummary), typeof(ContentView), null, BindingMode.TwoWay, null, HandleInvoicePropertyChanged);
        public static readonly BindableProperty CommandInButtonProperty =
            BindableProperty.Create(nameof(CommandInButton), typeof(ICommand), typeof(ContentView), null, BindingMode.TwoWay, null, CommandInButtonPropertyChanged);

        public ICommand CommandInButton
        {
            get { return (ICommand)GetValue(CommandInButtonProperty); }
            set { SetValue(CommandInButtonProperty, value); }
        }

        public BrarafenContractsPortalModelInvoiceSummary Invoice
        {
            get { return (BrarafenContractsPortalModelInvoiceSummary)GetValue(InvoiceProperty); }
            set { if (Invoice != value) SetValue(InvoiceProperty, value); }
        }
        public InvoiceItem()
        {
            InitializeComponent();
        }

        public async void Header_Tapped(object sender, EventArgs args)
        {
            if(Device.RuntimePlatform != Device.iOS)
            {
                // Each tap flips the lines' visibility, and the label then names the next action.
                petLines.IsVisible = !petLines.IsVisible;
                if (petLines.IsVisible)
                    lblShowHide.Text = "Hide Details";
                else
                    lblShowHide.Text = "Show Details";
            }
            else
            {
                // The popup gets the button's current command, so paying from it runs the same
                // command bound through CommandInButton.
                var page = new PopupInvoiceLinesPage(Invoice, btnPayBill.Command);
                await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(page, false);
            }
        }

        private static void HandleInvoicePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var ucRef = (InvoiceItem)bindable;
            // A null invoice comes when the list lets the cell go (its items are replaced); the
            // labels are then left as they are.
            if (ucRef != null && newValue != null)
            {
                var invoice = (BrarafenContractsPortalModelInvoiceSummary)newValue;
                // Uses the current culture's currency format; for example 42.5 shows as $42.50
                // under en-US.
                ucRef.lblInvoiceTotal.Text = invoice.TotalRemaining.ToString("c");
                ucRef.lblInvoiceNumber.Text = invoice.InvoiceNumber;
                ucRef.lblInvoiceDueDate.Text = invoice.DueDateFormatted;
                ucRef.InvoiceLineItems.LineItems = invoice.Items;
                // The invoice id becomes the command parameter, so a shared command knows which
                // invoice to pay.
                ucRef.btnPayBill.CommandParameter = invoice.InvoiceId;
            }
        }

        private static void CommandInButtonPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var ucRef = (InvoiceItem)bindable;
            if (ucRef != null)
            {
                // The new command replaces the button's directly; a null value leaves the button
                // without one.
                ucRef.btnPayBill.Command = (ICommand)newValue;
            }
        }
    }
}
