using Prism.Mvvm;

namespace Sandpiper.Models
{
    /// <summary>
    /// Base of the item models that tell their bindings when a property changes.
    /// </summary>
    public abstract class BasePropertyChangedModel : BindableBase
    {
    }
}
