/*
 * Lists an invoice's line items as rows of a name and an amount. Each time LineItems changes, the
 * change handler clears the stack of rows and builds a new row for every item through CreateLine,
 * so the rows match the latest list instead of adding to the old ones.
 */
using Sandpiper.Service.Models;
using Sandpiper.Views.Popups;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Controls.Billing
{
    public partial class InvoiceLineItem : ContentView
    {

        public static BindableProperty LineItemProperty =
            BindableProperty.Create(nameof(LineItems), typeof(IList<BrarafenContractsPortalModelInvoiceItemSummary>), typeof(ContentView), null, BindingMode.TwoWay, null, HandleInvoiceLinePropertyChanged);
        public IList<BrarafenContractsPortalModelInvoiceItemSummary> LineItems
        {
            get { return (IList<BrarafenContractsPortalModelInvoiceItemSummary>)GetValue(LineItemProperty); }
            set { if (LineItems != value) SetValue(LineItemProperty, value); }
        }

        public InvoiceLineItem()
        {
            InitializeComponent();
        }

        private static void HandleInvoiceLinePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var ucRef = (InvoiceLineItem)bindable;
            if (ucRef != null)
            {
                var lineItems = (IList<BrarafenContractsPortalModelInvoiceItemSummary>)newValue;

                ucRef.svLines.Children.Clear();
                foreach (var item in lineItems)
                {
                    // A fee item has no pet, so its row is labelled "Fee"; every other item shows
                    // its pet name. Each row shows the item's remaining total.
                    if (!item.Fee)
                    {
                        ucRef.svLines.Children.Add(CreateLine(item.PetName, item.TotalRemaining));
                    }
                    else
                    {
                        ucRef.svLines.Children.Add(CreateLine("Fee", item.TotalRemaining));
                    }
                }
            }
        }
        /// <summary>
        /// Builds one horizontal row: the name starts at the left in the app's headerBoldLabel
        /// style, and the total, formatted as currency, is pushed to the right. For example, a fee
        /// of 12.5 shows "Fee" and "$12.50" under en-US.
        /// </summary>
        private static StackLayout CreateLine(string name, decimal total)
        {
            var sl = new StackLayout
            {
                Orientation = StackOrientation.Horizontal
            };

            var lblname = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Style = (Style)Application.Current.Resources["headerBoldLabel"],
                Text = name
            };
            var lbltotal = new Label
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Text = total.ToString("c")
            };
            sl.Children.Add(lblname);
            sl.Children.Add(lbltotal);

            return sl;
        }
    }
}
