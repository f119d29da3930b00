// Stand-in for Prism.Forms's page navigation service: builds pages by their registered names, pushes and
// pops them on NavigationPages, replaces a MasterDetailPage's Detail or the application's MainPage, and
// calls INavigatedAware on the pages and their view models. Failures come back as a result, never thrown.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Prism.Ioc;
using Unity;
using Xamarin.Forms;

namespace Prism.Navigation
{
    internal class PageNavigationService : INavigationService
    {
        /// <summary>
        /// NavigationPages this service is popping itself; a pop anywhere else (the device's back
        /// button) is told to the pages by OnPopped.
        /// </summary>
        private static readonly HashSet<NavigationPage> _popping = new HashSet<NavigationPage>();

        private readonly UnityContainerExtension _container;
        private readonly Page _page;

        /// <param name="page">The page this service belongs to; null for the application's own.</param>
        public PageNavigationService(UnityContainerExtension container, Page page)
        {
            _container = container;
            _page = page;
        }

        public Task<INavigationResult> NavigateAsync(string name) => NavigateAsync(name, null);

        public Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters)
        {
            return RunAsync($"navigate to '{name}'", () => NavigateCoreAsync(name, parameters ?? new NavigationParameters()));
        }

        public Task<INavigationResult> GoBackAsync() => GoBackAsync(null);

        public Task<INavigationResult> GoBackAsync(INavigationParameters parameters)
        {
            return RunAsync("go back", async () =>
            {
                NavigationPage navigationPage = FindNavigationPage();
                if (navigationPage.Navigation.NavigationStack.Count < 2)
                {
                    throw new InvalidOperationException("There is no page to go back to.");
                }
                Page popped = navigationPage.CurrentPage;
                await PopAsync(navigationPage, () => navigationPage.PopAsync());
                parameters = parameters ?? new NavigationParameters();
                Leave(popped, parameters);
                Arrive(navigationPage.CurrentPage, parameters);
            });
        }

        public Task<INavigationResult> GoBackToRootAsync(INavigationParameters parameters = null)
        {
            return RunAsync("go back to the root", async () =>
            {
                NavigationPage navigationPage = FindNavigationPage();
                List<Page> popped = navigationPage.Navigation.NavigationStack.Skip(1).Reverse().ToList();
                if (popped.Count == 0)
                {
                    return;
                }
                await PopAsync(navigationPage, () => navigationPage.PopToRootAsync());
                parameters = parameters ?? new NavigationParameters();
                foreach (Page page in popped)
                {
                    Leave(page, parameters);
                }
                Arrive(navigationPage.CurrentPage, parameters);
            });
        }

        private async Task NavigateCoreAsync(string name, INavigationParameters parameters)
        {
            bool absolute = name.StartsWith("/") || name.Contains("://");
            int scheme = name.IndexOf("://", StringComparison.Ordinal);
            string[] segments = name.Substring(scheme < 0 ? 0 : scheme + 3).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (segments.Length == 0)
            {
                throw new ArgumentException($"'{name}' names no page.");
            }

            // The application's own service has no page to push on: any name it is given builds a
            // new MainPage.
            if (absolute || _page == null)
            {
                Page root = await BuildAsync(segments, 0);
                Application application = Application.Current ?? _container.Application;
                if (application.MainPage != null)
                {
                    Leave(application.MainPage, parameters);
                }
                application.MainPage = root;
                Arrive(root, parameters);
            }
            else if (_page is MasterDetailPage masterDetailPage)
            {
                Page detail = await BuildAsync(segments, 0);
                if (masterDetailPage.Detail != null)
                {
                    Leave(masterDetailPage.Detail, parameters);
                }
                masterDetailPage.Detail = detail;
                Arrive(detail, parameters);
            }
            else
            {
                NavigationPage navigationPage = FindNavigationPage();
                Page covered = navigationPage.CurrentPage;
                await PushAllAsync(navigationPage, segments, 0);
                if (covered != null)
                {
                    Leave(covered, parameters);
                }
                Arrive(navigationPage.CurrentPage, parameters);
            }
        }

        /// <summary>
        /// Creates the page named by segments[index] with what follows nested in it.
        /// </summary>
        private async Task<Page> BuildAsync(string[] segments, int index)
        {
            Page page = CreatePage(segments[index]);
            if (!await NestAsync(page, segments, index + 1) && index + 1 < segments.Length)
            {
                throw new InvalidOperationException(
                    $"'{segments[index]}' is neither a MasterDetailPage nor a NavigationPage, so '{segments[index + 1]}' cannot follow it.");
            }
            return page;
        }

        /// <summary>
        /// Puts segments[index..] into a MasterDetailPage as its Detail, or into a NavigationPage as
        /// its root and pushed pages; false when the page holds no pages.
        /// </summary>
        private async Task<bool> NestAsync(Page page, string[] segments, int index)
        {
            if (page is MasterDetailPage masterDetailPage)
            {
                if (index < segments.Length)
                {
                    masterDetailPage.Detail = await BuildAsync(segments, index);
                }
                return true;
            }
            if (page is NavigationPage navigationPage)
            {
                await PushAllAsync(navigationPage, segments, index);
                return true;
            }
            return false;
        }

        private async Task PushAllAsync(NavigationPage navigationPage, string[] segments, int index)
        {
            for (; index < segments.Length; index++)
            {
                Page page = CreatePage(segments[index]);
                bool holdsTheRest = await NestAsync(page, segments, index + 1);
                await navigationPage.PushAsync(page);
                if (holdsTheRest)
                {
                    return;
                }
            }
        }

        private Page CreatePage(string name)
        {
            Page page = _container.CreatePage(name);
            if (page is NavigationPage navigationPage)
            {
                navigationPage.Popped += OnPopped;
            }
            return page;
        }

        private NavigationPage FindNavigationPage()
        {
            Element element = _page;
            while (element != null && !(element is NavigationPage))
            {
                element = element.Parent;
            }
            return element as NavigationPage
                ?? throw new InvalidOperationException($"{_page?.GetType().Name ?? "The application"} is not inside a NavigationPage.");
        }

        private static async Task PopAsync(NavigationPage navigationPage, Func<Task> pop)
        {
            lock (_popping)
            {
                _popping.Add(navigationPage);
            }
            try
            {
                await pop();
            }
            finally
            {
                lock (_popping)
                {
                    _popping.Remove(navigationPage);
                }
            }
        }

        /// <summary>
        /// A page popped by someone else, such as the device's back button: the popped page is left
        /// and the page below is arrived at, with no parameters.
        /// </summary>
        private static void OnPopped(object sender, NavigationEventArgs e)
        {
            var navigationPage = (NavigationPage)sender;
            lock (_popping)
            {
                if (_popping.Contains(navigationPage))
                {
                    return;
                }
            }
            try
            {
                var parameters = new NavigationParameters();
                Leave(e.Page, parameters);
                Arrive(navigationPage.CurrentPage, parameters);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine($"Navigation: going back failed: {Unwrap(ex)}");
            }
        }

        private static async Task<INavigationResult> RunAsync(string what, Func<Task> navigation)
        {
            try
            {
                await navigation();
                return new NavigationResult();
            }
            catch (Exception ex)
            {
                ex = Unwrap(ex);
                Console.Error.WriteLine($"Navigation: could not {what}: {ex}");
                return new NavigationResult(ex);
            }
        }

        private static Exception Unwrap(Exception ex)
        {
            while ((ex is TargetInvocationException || ex is ResolutionFailedException) && ex.InnerException != null)
            {
                ex = ex.InnerException;
            }
            return ex;
        }

        private static void Leave(Page page, INavigationParameters parameters) => Visit(page, aware => aware.OnNavigatedFrom(parameters));

        private static void Arrive(Page page, INavigationParameters parameters) => Visit(page, aware => aware.OnNavigatedTo(parameters));

        /// <summary>
        /// Calls the page and its view model, then the same for the Detail of a MasterDetailPage or
        /// the current page of a NavigationPage, each object once.
        /// </summary>
        private static void Visit(Page page, Action<INavigatedAware> call)
        {
            var called = new List<object>();
            while (page != null)
            {
                foreach (object target in new[] { page, page.BindingContext })
                {
                    if (target is INavigatedAware aware && !called.Any(c => ReferenceEquals(c, target)))
                    {
                        called.Add(target);
                        call(aware);
                    }
                }
                page = page is MasterDetailPage masterDetailPage ? masterDetailPage.Detail
                    : page is NavigationPage navigationPage ? navigationPage.CurrentPage
                    : null;
            }
        }
    }
}
