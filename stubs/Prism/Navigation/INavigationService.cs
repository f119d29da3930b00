// Stand-in for Prism.Navigation's INavigationService: each view model gets one bound to its own page.
using System.Threading.Tasks;

namespace Prism.Navigation
{
    public interface INavigationService
    {
        /// <summary>
        /// "X" or "A/B" pushes on the page's NavigationPage; from a MasterDetailPage's view model the
        /// name replaces its Detail; "/A/B" or "scheme:///A/B" builds a new MainPage.
        /// </summary>
        Task<INavigationResult> NavigateAsync(string name);

        Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters);

        Task<INavigationResult> GoBackAsync();

        Task<INavigationResult> GoBackAsync(INavigationParameters parameters);

        Task<INavigationResult> GoBackToRootAsync(INavigationParameters parameters = null);
    }
}
