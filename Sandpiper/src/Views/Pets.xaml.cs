/*
 * Page that loads its XAML and swallows the hardware back button.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views
{
	public partial class Pets : ContentPage
	{
        public Pets()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returning true consumes the press, so the back button never pops this page.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        private void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
        }
    }
}
