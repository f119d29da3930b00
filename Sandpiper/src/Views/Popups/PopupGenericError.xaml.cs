/*
 * Error popup whose only action, SubmiAsync, removes it from the popup stack with animation. The
 * back button and background taps are both ignored, so the user must press that button.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupGenericError : PopupPage
    {
        public PopupGenericError()
        {
            InitializeComponent();
        }

        private void SubmiAsync(object sender, EventArgs e)
        {
            PopupNavigation.Instance.PopAsync(true);
        }

        protected override bool OnBackButtonPressed() { return true; }
        protected override bool OnBackgroundClicked() { return false; }
    }
}
