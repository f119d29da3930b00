/*
 * An empty Prism bindable view model with no properties, commands or navigation handling.
 */
using Prism.Mvvm;

namespace Sandpiper.ViewModels
{
    public class TestViewModel : BindableBase
    {
        public TestViewModel()
        {
        }
    }
}
