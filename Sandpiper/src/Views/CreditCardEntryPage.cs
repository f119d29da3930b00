using Sandpiper.Models;
using Xamarin.Forms;

namespace Sandpiper.Views
{
    /// <summary>
    /// The card scanner ("CreditCardScanner"). The phone's camera reads the card and sends
    /// "CreditCardScanSuccess" or "CreditCardScanCancelled" with a CreditCard_PCL.
    /// </summary>
    public class CreditCardEntryPage : ContentPage
    {
        public CreditCardEntryPage(CardIOConfig config)
        {
            Title = "Scan Card";
            Content = new Label { Text = "Hold your card inside the frame." };
        }
    }
}
