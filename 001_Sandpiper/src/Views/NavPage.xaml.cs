using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views
{
    public partial class NavPage : NavigationPage
    {
        public NavPage() : base()
        {
            // Hides the back arrow so users cannot step back through pushed pages.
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
