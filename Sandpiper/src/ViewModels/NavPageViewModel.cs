/*
 * Empty view model for the navigation page, with no state or commands.
 */
using Prism.Mvvm;

namespace Sandpiper.ViewModels
{
    public class NavPageViewModel : BindableBase
    {
        public NavPageViewModel()
        {

        }
    }
}
