/*
 * Code-behind for a claim summary page whose constructor only loads the XAML layout.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;
namespace Sandpiper.Views.SubmitClaim
{
    public partial class Claim_ClaimSubmitSummary : ContentPage
    {
        public Claim_ClaimSubmitSummary()
        {
            InitializeComponent();
        }

    }
}
