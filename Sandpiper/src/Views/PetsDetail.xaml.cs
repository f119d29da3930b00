/*
 * A page whose layout comes only from its paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views
{
    public partial class PetsDetail : ContentPage
    {
        public PetsDetail()
        {
            InitializeComponent();
        }
    }
}
