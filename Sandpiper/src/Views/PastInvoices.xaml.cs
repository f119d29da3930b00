/*
 * Page whose content comes from its XAML through InitializeComponent alone.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views
{
    public partial class PastInvoices : ContentPage
    {
        public PastInvoices()
        {
            InitializeComponent();
        }
    }
}
