/*
 * Popup animation that fades the background through the base class while sliding the content
 * vertically between an offset from GetTopOffset and its resting position, over 300 ms with cubic
 * easing. The methods expect the order Preparing, Appearing, Disappearing, then Disposing, and
 * _defaultTranslationY carries the resting position between them. The page stays hidden from
 * Preparing until Appearing has moved the content to the offset, so the slide starts off-position.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Animations.Base;
using Xamarin.Forms;

namespace Sandpiper.Animations
{
    public class UserAnimation : FadeBackgroundAnimation
    {
        /// <summary>
        /// Resting vertical translation of the content; Appearing animates back to it and Disposing
        /// restores it.
        /// </summary>
        private double _defaultTranslationY;

        public UserAnimation()
        : base()
        {
            DurationIn
                = DurationOut
                = 300;

            EasingIn = Easing.CubicOut;
            EasingOut = Easing.CubicIn;
        }

        public override void Preparing(View content, Rg.Plugins.Popup.Pages.PopupPage page)
        {
            base.Preparing(content, page);

            page.IsVisible = false;

            if (content is null)
                return;

            _defaultTranslationY = content.TranslationY;
        }

        public override void Disposing(View content, Rg.Plugins.Popup.Pages.PopupPage page)
        {
            base.Disposing(content, page);

            page.IsVisible = true;

            if (content is null)
                return;

            content.TranslationY = _defaultTranslationY;
        }

        public override async Task Appearing(View content, Rg.Plugins.Popup.Pages.PopupPage page)
        {
            var animations = new System.Collections.Generic.List<Task>
            {
                base.Appearing(content, page)
            };


            if (content is {})
            {
                int offset = GetTopOffset(content, page);
                content.TranslationY = offset;

                animations.Add(
                    content.TranslateTo(
                        content.TranslationX,
                        _defaultTranslationY, 
                        DurationIn, 
                        EasingIn));
            }

            page.IsVisible = true;

            // Finishes when both the background fade and the slide end; with null content only the
            // fade runs.
            await Task.WhenAll(animations);
        }

        public override async Task Disappearing(View content, Rg.Plugins.Popup.Pages.PopupPage page)
        {
            var animations = new System.Collections.Generic.List<Task>
            {
                base.Disappearing(content, page)
            };

            if (content is {})
            {
                // Re-read here because the content may have moved since Preparing, so Disposing
                // restores its latest position.
                _defaultTranslationY = content.TranslationY;

                int offset = GetTopOffset(content, page);

                animations.Add(
                    content.TranslateTo(
                        content.TranslationX,
                        offset, DurationOut, EasingOut));
            }

            await Task.WhenAll(animations);
        }
    }
}
