/*
 * Pet selection page for a claim that blocks the hardware back button.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views
{
    public partial class Claim_SelectPet : ContentPage
    {
        public Claim_SelectPet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returning true marks the press as handled, so the back button does not pop this page.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        private void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
        }
    }
}
