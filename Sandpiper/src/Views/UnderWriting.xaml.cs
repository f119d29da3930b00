/*
 * Code-behind for a page whose only work is loading its XAML layout.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;
namespace Sandpiper.Views
{
    public partial class UnderWriting : ContentPage
    {
        public UnderWriting()
        {
            InitializeComponent();
        }

    }
}
