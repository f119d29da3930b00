/*
 * Code-behind for a schedule page whose constructor only loads its XAML layout.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;
namespace Sandpiper.Views
{
    public partial class WellnessSchedule : ContentPage
    {
        public WellnessSchedule()
        {
            InitializeComponent();
        }

    }
}
