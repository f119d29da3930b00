/*
 * A page that only builds itself from its paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper.Views
{
    public partial class PDFViewer : ContentPage
    {
        public PDFViewer()
        {
            InitializeComponent();
        }
    }
}
