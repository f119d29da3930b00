/*
 * Watches device connectivity and shows a single connection-lost popup when internet access drops.
 * The page field records whether that popup is up. It is set when the popup is pushed. It is
 * cleared either when the popup sends its acknowledgement message or when internet returns, and in
 * the second case this service also broadcasts a found-connection message.
 */
using System;
using Sandpiper.Views.Popups;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Essentials;


namespace Sandpiper.Services
{
    public class NetworkService
    {
        /// <summary>
        /// Null means no popup is showing, so the next drop may push a new one.
        /// </summary>
        private PopupNetworkConnectionLost page;

        public NetworkService()
        {
            Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
            // The message name must match the popup's sent string exactly, spelling included.
            MessagingCenter.Subscribe<PopupNetworkConnectionLost>(this,"User Aknowledged",ResetDialog);
        }

        private void ResetDialog(PopupNetworkConnectionLost sender)
        {
            page = null;
        }

        async void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            // Any access level other than full internet, such as Local or ConstrainedInternet,
            // counts as lost.
            if (e.NetworkAccess != NetworkAccess.Internet)
            {
                // Stops duplicate popups when several non-internet changes arrive in a row, for
                // example Local then None.
                if (page == null)
                {
                    page = new PopupNetworkConnectionLost();
                    await PopupNavigation.Instance.PushAsync(page,false);
                }
            }
            else if (e.NetworkAccess == NetworkAccess.Internet && page != null)
            {
                // Sent only when a popup was open; this service does not pop the popup itself.
                MessagingCenter.Send(this, "Found Connection");
                page = null;
            }

        }

        ~NetworkService()
        {
            Connectivity.ConnectivityChanged -= Connectivity_ConnectivityChanged;
        }
    }
}
