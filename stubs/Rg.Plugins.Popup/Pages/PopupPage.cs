// Stand-in for Rg.Plugins.Popup's PopupPage: a ContentPage shown above the app's pages by PopupNavigation.
using Rg.Plugins.Popup.Animations.Base;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty AnimationProperty =
            BindableProperty.Create(nameof(Animation), typeof(IPopupAnimation), typeof(PopupPage));

        /// <summary>
        /// Kept for the pages that set it; there is no renderer here to run it.
        /// </summary>
        public IPopupAnimation Animation
        {
            get => (IPopupAnimation)GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }

        /// <summary>
        /// A tap outside the popup's content; true lets it close the popup.
        /// </summary>
        protected virtual bool OnBackgroundClicked()
        {
            return true;
        }
    }
}
