/*
 * Code-behind for a XAML resource dictionary of styles.
 */
using Sandpiper.Service;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper
{
    public partial class HPIStyle : ResourceDictionary
    {
        public HPIStyle()
        {
            InitializeComponent();
        }
    }
}
