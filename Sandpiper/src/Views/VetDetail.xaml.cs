/*
 * Code-behind for a page that only loads its XAML layout when built.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;
namespace Sandpiper.Views
{
    public partial class VetDetail : ContentPage
    {
        public VetDetail()
        {
            InitializeComponent();
        }

    }
}
