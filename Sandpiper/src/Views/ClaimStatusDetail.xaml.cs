/*
 * A page that only builds itself from its paired XAML file.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views
{
    public partial class ClaimStatusDetail : ContentPage
    {
        public ClaimStatusDetail()
        {
            InitializeComponent();
        }
    }
}
