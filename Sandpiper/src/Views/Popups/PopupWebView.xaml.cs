using System;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupWebView : PopupPage
    {
        public PopupWebView(string url)
        {
            InitializeComponent();

            // The string converts implicitly to a UrlWebViewSource.
            webView.Source = url;
        }

        private void OnClose(object sender, EventArgs e)
        {
            // The close button is the only way out, since the back button and background taps are
            // blocked below.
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
