/*
 * Shows a read-only popup listing the used wellness options it is given, with a close handler that
 * pops it animated.
 */
using System.Collections.ObjectModel;

using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

using Xamarin.Forms.Xaml;
using Sandpiper.Service.Models;

namespace Sandpiper.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupUsedQuickPayServicesPage : PopupPage
    {        
        public PopupUsedQuickPayServicesPage(ObservableCollection<SelreTiaClientClaimAutomationUsedWellnessOptions> usedBenefits)
        {
            InitializeComponent();

            // The collection is bound rather than copied, so later changes to it show in the list.
            listUsedBenefits.ItemsSource = usedBenefits;
        }        

        private async void OnClose(object sender, System.EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync(true);
        }
    }
}
