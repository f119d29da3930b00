/*
 * Code-behind for the home page; it sets the page icon and turns hardware back into a logout
 * request.
 */
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace Sandpiper.Views
{
    public partial class Home : ContentPage
    {

        public Home()
        {

            InitializeComponent();
            IconImageSource = "icon.png";

        }

        protected override bool OnBackButtonPressed()
        {
            // Back is turned into a "Logout" message, and returning true stops the default pop.
            MessagingCenter.Send(this, "Logout");
            return true;
        }


    }
}
