// Stand-in for Rg.Plugins.Popup's PopupNavigation: the stack of popups shown above the app's pages.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    public interface IPopupNavigation
    {
        /// <summary>
        /// The popups shown, the top one last.
        /// </summary>
        IReadOnlyList<PopupPage> PopupStack { get; }

        Task PushAsync(PopupPage page, bool animate = true);

        Task PopAsync(bool animate = true);
    }

    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; private set; } = new PopupNavigationImpl();
    }

    internal class PopupNavigationImpl : IPopupNavigation
    {
        private readonly List<PopupPage> _stack = new List<PopupPage>();

        public IReadOnlyList<PopupPage> PopupStack
        {
            get
            {
                lock (_stack)
                {
                    return _stack.ToArray();
                }
            }
        }

        /// <summary>
        /// Shows the popup on top: it joins the application, so its resources and DisplayAlert work,
        /// and gets Appearing.
        /// </summary>
        public Task PushAsync(PopupPage page, bool animate = true)
        {
            if (page == null)
            {
                throw new ArgumentNullException(nameof(page));
            }
            lock (_stack)
            {
                _stack.Add(page);
            }
            page.Parent = Application.Current;
            page.SendAppearing();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Closes the top popup, which gets Disappearing; with none shown it does nothing.
        /// </summary>
        public Task PopAsync(bool animate = true)
        {
            PopupPage page;
            lock (_stack)
            {
                if (_stack.Count == 0)
                {
                    return Task.CompletedTask;
                }
                page = _stack[_stack.Count - 1];
                _stack.RemoveAt(_stack.Count - 1);
            }
            page.SendDisappearing();
            page.Parent = null;
            return Task.CompletedTask;
        }
    }
}
