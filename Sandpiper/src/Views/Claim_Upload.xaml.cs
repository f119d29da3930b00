/*
 * A page built entirely from its paired XAML, with no code.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views
{
    public partial class Claim_Upload : ContentPage
    {
        public Claim_Upload()
        {
            InitializeComponent();
        }
    }
}
