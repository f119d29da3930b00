// Stand-in for Prism.Unity.Forms's PrismApplication and Prism's IPlatformInitializer: the application base
// class that builds a Unity container, lets the platform and the app register their types, and then calls
// OnInitialized, all from inside its constructor.
using Prism.Ioc;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace Prism
{
    /// <summary>
    /// Lets each platform project register its own types before the app registers its own.
    /// </summary>
    public interface IPlatformInitializer
    {
        void RegisterTypes(IContainerRegistry containerRegistry);
    }
}

namespace Prism.Unity
{
    public abstract class PrismApplication : Application
    {
        private readonly UnityContainerExtension _container;

        /// <summary>
        /// Builds the container, registers Prism's own services, runs the platform's and then the
        /// app's RegisterTypes, and last calls OnInitialized.
        /// </summary>
        protected PrismApplication(IPlatformInitializer initializer = null)
        {
            _container = new UnityContainerExtension(this);
            NavigationService = new PageNavigationService(_container, null);
            _container.RegisterInstance(NavigationService);
            _container.RegisterSingleton<IPageDialogService, PageDialogService>();
            _container.RegisterSingleton<IDependencyService, FormsDependencyService>();
            _container.RegisterInstance<IContainerProvider>(_container);
            _container.RegisterInstance<IContainerRegistry>(_container);
            initializer?.RegisterTypes(_container);
            RegisterTypes(_container);
            OnInitialized();
        }

        public IContainerProvider Container => _container;

        /// <summary>
        /// The application-level navigation service: a name navigated to from here becomes the
        /// MainPage.
        /// </summary>
        protected INavigationService NavigationService { get; set; }

        protected abstract void RegisterTypes(IContainerRegistry containerRegistry);

        protected abstract void OnInitialized();
    }
}
