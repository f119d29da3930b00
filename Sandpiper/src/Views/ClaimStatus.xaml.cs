/*
 * Code-behind for a claims list page that blocks hardware back and clears each row selection.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views
{
    public partial class ClaimStatus : ContentPage
    {
        public ClaimStatus()
        {
            InitializeComponent();
        }
        protected override bool OnBackButtonPressed()
        {
            return true;
        }
        private void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing the selection removes the highlight and lets the same row be tapped again;
            // it raises ItemSelected once more with a null item.
            this.claimsListView.SelectedItem = null;
        }
    }
}
