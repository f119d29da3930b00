using System.Collections.Generic;

using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Sandpiper.Service.Models;

namespace Sandpiper.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupPetFilterPage : PopupPage
    {
        public List<BrarafenContractsPortalModelPetSummary> Pets;

        public PopupPetFilterPage(List<BrarafenContractsPortalModelPetSummary> pets)
        {
            InitializeComponent();

            // Shows the list passed in. The Pets field is not set here.
            petList.ItemsSource = pets;
        }

        private void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Subscribers get the tapped pet. A cleared selection sends null. Sending happens
            // before closing so the listener gets it while this page is still on the stack.
            MessagingCenter.Send(this, "PetFilterSelected", (BrarafenContractsPortalModelPetSummary)e.SelectedItem);            
            PopupNavigation.Instance.PopAsync();
        }

        private async void OnClose(object sender, System.EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync(true);
        }

        protected override bool OnBackButtonPressed()
        {
            // Return true if you don't want to close this popup page when a back button is pressed
            return true;
        }

        // Invoked when background is clicked
        protected override bool OnBackgroundClicked()
        {
            // Return false if you don't want to close this popup page when a background of the popup page is clicked
            return false;
        }
    }
}
