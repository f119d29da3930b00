/*
 * Code-behind for a XAML page that blocks hardware back navigation.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Device = Xamarin.Forms.Device;
using Sandpiper.Helpers;

namespace Sandpiper.Views
{
    public partial class Billing : ContentPage
    {
        public Billing()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true tells Xamarin.Forms the press is handled, so the page is not popped.
            return true;
        }


    }
}
