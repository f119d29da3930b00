/*
 * A page whose hardware back button sends "ReturnToHomepage" through MessagingCenter and returns
 * true, so Xamarin.Forms does not pop the page itself.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views
{
    public partial class Account : ContentPage
    {
        public Account()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            MessagingCenter.Send(this, @"ReturnToHomepage");

            return true;
        }
    }
}
