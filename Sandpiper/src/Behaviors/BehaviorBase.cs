/*
 * Gives a behavior the same binding context as the element it is attached to, so bindings declared
 * on the behavior resolve against that element's view model. Attaching records the element and
 * subscribes to its context changes. Each change is forwarded to the overridden
 * OnBindingContextChanged, which copies the element's current context again. Detaching
 * unsubscribes and clears the element.
 */
using Xamarin.Forms;

namespace Sandpiper.Behaviors
{
    /// <summary>
    /// Class for Base Behaviours.
    /// </summary>
    public class BehaviorBase<T> : Behavior<T> where T : BindableObject
    {
        /// <summary>
        /// Gets the Associated Object.
        /// </summary>
        public T AssociatedObject
        {
            get;
            private set;
        }
        protected override void OnAttachedTo(T bindable)
        {
            base.OnAttachedTo(bindable);
            AssociatedObject = bindable;

            // An element without a context yet leaves the behavior's unchanged; the change event
            // copies it once one is set.
            if (bindable.BindingContext != null)
            {
                BindingContext = bindable.BindingContext;
            }

            bindable.BindingContextChanged += OnBindingContextChanged;
        }

        protected override void OnDetachingFrom(T bindable)
        {
            base.OnDetachingFrom(bindable);
            bindable.BindingContextChanged -= OnBindingContextChanged;
            AssociatedObject = null;
        }

        void OnBindingContextChanged(object sender, System.EventArgs e)
        {
            OnBindingContextChanged();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            BindingContext = AssociatedObject.BindingContext;
        }
    }
}
