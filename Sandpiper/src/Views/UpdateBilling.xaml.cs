/*
 * A page that only loads its layout from paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views
{
    public partial class UpdateBilling : ContentPage
    {
        public UpdateBilling()
        {
            InitializeComponent();
        }
    }
}
