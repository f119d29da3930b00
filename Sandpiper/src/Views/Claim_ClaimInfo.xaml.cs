/*
 * A page that only loads its layout from the paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views
{
    public partial class Claim_ClaimInfo : ContentPage
    {
        public Claim_ClaimInfo()
        {
            InitializeComponent();
        }
    }
}
