/*
 * Code-behind for a XAML resource dictionary; App installs it as the application's resources.
 */
using Sandpiper.Service;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sandpiper
{
    public partial class APHIStyle : ResourceDictionary
    {
        public APHIStyle()
        {
            InitializeComponent();
        }
    }
}
