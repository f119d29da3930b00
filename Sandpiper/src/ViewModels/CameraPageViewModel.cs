/*
 * Empty view model with no state, commands or navigation handling.
 */
using Prism.Mvvm;

namespace Sandpiper.ViewModels
{
    public class CameraPageViewModel : BindableBase
    {
        public CameraPageViewModel()
        {
        }
    }
}
