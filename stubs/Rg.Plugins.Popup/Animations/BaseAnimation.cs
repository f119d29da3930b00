// Stand-in for Rg.Plugins.Popup's popup animations: the base classes the app's UserAnimation derives from.
// Nothing runs them here (there is no renderer), so the base steps do nothing.
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Animations.Base
{
    public interface IPopupAnimation
    {
        void Preparing(View content, PopupPage page);

        void Disposing(View content, PopupPage page);

        Task Appearing(View content, PopupPage page);

        Task Disappearing(View content, PopupPage page);
    }

    public abstract class BaseAnimation : IPopupAnimation
    {
        public uint DurationIn { get; set; }

        public uint DurationOut { get; set; }

        public Easing EasingIn { get; set; }

        public Easing EasingOut { get; set; }

        public abstract void Preparing(View content, PopupPage page);

        public abstract void Disposing(View content, PopupPage page);

        public abstract Task Appearing(View content, PopupPage page);

        public abstract Task Disappearing(View content, PopupPage page);

        /// <summary>
        /// How far above its resting place the content starts: far enough to be off the page.
        /// </summary>
        protected virtual int GetTopOffset(View content, Page page)
        {
            return (int)((content.Height + page.Height) / 2);
        }
    }

    /// <summary>
    /// Fades the popup's background in and out: there is no background to fade here.
    /// </summary>
    public class FadeBackgroundAnimation : BaseAnimation
    {
        public override void Preparing(View content, PopupPage page)
        {
        }

        public override void Disposing(View content, PopupPage page)
        {
        }

        public override Task Appearing(View content, PopupPage page) => Task.CompletedTask;

        public override Task Disappearing(View content, PopupPage page) => Task.CompletedTask;
    }
}
