/*
 * A page built only from its paired XAML, adding no behaviour.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views
{
    public partial class UpdateAccount : ContentPage
    {
        public UpdateAccount()
        {
            InitializeComponent();
        }
    }
}
