using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views
{
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Builds the sign-in page from its paired XAML.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();
        }
    }
}
