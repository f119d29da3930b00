/*
 * Claim-type selection page that broadcasts a save message each time it leaves the screen.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views
{
    public partial class Claim_SelectClaimType : ContentPage
    {
        public Claim_SelectClaimType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This runs on every disappearance, including forward navigation, not only going back.
        /// </summary>
        protected override void OnDisappearing()
        {
            MessagingCenter.Send(this, @"SaveSelectClaimTypeInfo");
        }
    }
}
