// Stand-in for Prism.Services's IPageDialogService and IDependencyService: alerts and action sheets shown
// through the visible page's own DisplayAlert and DisplayActionSheet, and Xamarin.Forms's DependencyService
// behind an interface that can be injected.
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Prism.Services
{
    public interface IPageDialogService
    {
        Task DisplayAlertAsync(string title, string message, string cancelButton);

        Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton);

        Task<string> DisplayActionSheetAsync(string title, string cancelButton, string destroyButton, params string[] otherButtons);
    }

    public interface IDependencyService
    {
        T Get<T>() where T : class;
    }

    internal class PageDialogService : IPageDialogService
    {
        public Task DisplayAlertAsync(string title, string message, string cancelButton)
        {
            return CurrentPage()?.DisplayAlert(title, message, cancelButton) ?? Task.CompletedTask;
        }

        public Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton)
        {
            return CurrentPage()?.DisplayAlert(title, message, acceptButton, cancelButton) ?? Task.FromResult(false);
        }

        public Task<string> DisplayActionSheetAsync(string title, string cancelButton, string destroyButton, params string[] otherButtons)
        {
            return CurrentPage()?.DisplayActionSheet(title, cancelButton, destroyButton, otherButtons) ?? Task.FromResult<string>(null);
        }

        /// <summary>
        /// The visible page of the MainPage: the Detail of a MasterDetailPage and the current page of
        /// a NavigationPage, followed down.
        /// </summary>
        private static Page CurrentPage()
        {
            Page page = Application.Current?.MainPage;
            while (page is MasterDetailPage || page is NavigationPage)
            {
                page = page is MasterDetailPage masterDetailPage ? masterDetailPage.Detail : ((NavigationPage)page).CurrentPage;
            }
            if (page == null)
            {
                Console.Error.WriteLine("Dialog: there is no page to show it on.");
            }
            return page;
        }
    }

    internal class FormsDependencyService : IDependencyService
    {
        public T Get<T>() where T : class => Xamarin.Forms.DependencyService.Get<T>();
    }
}
