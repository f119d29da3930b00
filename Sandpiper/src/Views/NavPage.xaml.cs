using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views
{
    public partial class NavPage : NavigationPage
    {
        public NavPage() : base()
        {
            // Sets the flag on the navigation page itself, while the back arrow is read from each
            // pushed page, so pushed pages keep their back arrow (the only way back on iOS, e.g.
            // from Contact Us or Register on the sign-in page).
            NavigationPage.SetHasBackButton(this, false);
            InitializeComponent();
        }

        /// <summary>
        /// Returning true consumes the hardware back press, so this stack never pops.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }
    }
}
