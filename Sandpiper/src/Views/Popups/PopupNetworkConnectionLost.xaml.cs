using System;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Sandpiper.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupNetworkConnectionLost : PopupPage
    {
        public PopupNetworkConnectionLost()
        {
            InitializeComponent();
            // Closes itself when a NetworkService sends "Found Connection", so the notice clears
            // without user input.
            MessagingCenter.Subscribe<NetworkService>(this, "Found Connection", ConnectionMessage);
        }

        private async void ConnectionMessage(NetworkService sender)
        {
            // Exceptions from popping are swallowed, since the popup may already have been
            // dismissed by the user. Once closed, it listens no more.
            MessagingCenter.Unsubscribe<NetworkService>(this, "Found Connection");
            try{ await PopupNavigation.Instance.PopAsync(true); } catch { }
        }

        private void Ok(object sender, EventArgs e)
        {
            // Listeners are told of the acknowledgement before the popup is removed, and the
            // closed popup stops listening for the connection.
            MessagingCenter.Unsubscribe<NetworkService>(this, "Found Connection");
            MessagingCenter.Send(this, "User Aknowledged");
            PopupNavigation.Instance.PopAsync(true);
        }

        protected override bool OnBackButtonPressed() { return true; }
        protected override bool OnBackgroundClicked() { return false; }
    }
}
