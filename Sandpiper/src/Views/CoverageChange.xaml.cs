/*
 * Code-behind for a page whose content is defined in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views
{
    public partial class CoverageChange : ContentPage
    {
        public CoverageChange()
        {
            InitializeComponent();
        }
    }
}
