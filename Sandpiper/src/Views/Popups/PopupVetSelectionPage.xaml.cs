using System;
using Prism.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using Microsoft.Rest;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

namespace Sandpiper.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupVetSelectionPage : PopupPage
    {
        BrarafenContractsPortalModelVet selectedVet;
        private readonly IPortalServiceClient _serviceClient;
        private readonly IPageDialogService _dialogService;

        public PopupVetSelectionPage(BrarafenContractsPortalModelVet vet, IPortalServiceClient serviceClient, IPageDialogService dialogService)
        {
            InitializeComponent();
            selectedVet = vet;
            _serviceClient = serviceClient;
            _dialogService = dialogService;
        }        

        private void CallVet(object sender, EventArgs e)
        {
            // The phone number is put in the tel: URI as stored, with no formatting.
            Device.OpenUri(new Uri("tel:" + selectedVet.PhoneNumber));
        }

        private async void AddToFavoritesAsync(object sender, EventArgs e)
        {
            try
            {
                var response = await _serviceClient.AddVet((int)selectedVet.VetId);
                // The popup closes only on a non-null response. A null response leaves it open
                // with no message.
                if (response != null)
                    await PopupNavigation.Instance.PopAsync();
            }
            catch (HttpOperationException httpEx)
            {
                // The server's response body is shown to the user as the alert text.
                await _dialogService.DisplayAlertAsync("Error", httpEx.Response.Content, "OK");
            }
        }

        private void GetDirections(object sender, EventArgs e)
        {            
            string uri = null;

            // Parts are joined with single spaces. An empty Street2 leaves a double space.
            string address = Uri.EscapeDataString(selectedVet.Street1 + " " + selectedVet.Street2 + " " + selectedVet.City + " " + selectedVet.StateName + " " + selectedVet.Zipcode);
            
            // add address, city, state and zip fields, escaped, in the url.
            if (Device.RuntimePlatform == Device.iOS)
            {
                uri = string.Format("http://maps.apple.com/maps?q={0}", address);
            }
            else
            {
                uri = string.Format("http://maps.google.com/maps?q={0}", address);
            }

            Device.OpenUri(new Uri (uri));
        }

        private void OnClose(object sender, EventArgs e)
        {
            PopupNavigation.Instance.PopAsync(true);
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
