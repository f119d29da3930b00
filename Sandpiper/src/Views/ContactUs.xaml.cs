/*
 * Code-behind for a XAML page that blocks hardware back navigation.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Device = Xamarin.Forms.Device;


namespace Sandpiper.Views
{
    public partial class ContactUs : ContentPage
    {

        public ContactUs()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            return true;
        }
    }
}
