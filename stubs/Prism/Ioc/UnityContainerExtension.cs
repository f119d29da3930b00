// Stand-in for Prism.Ioc's IContainerProvider and IContainerRegistry, and for Prism.Unity's container
// extension: registrations and resolution are handed on to Unity.Container, which also builds
// unregistered concrete classes. It keeps the pages registered for navigation and finds their view models.
using System;
using System.Collections.Generic;
using Prism.Navigation;
using Unity;
using Unity.Resolution;
using Xamarin.Forms;

namespace Prism.Ioc
{
    public interface IContainerProvider
    {
        T Resolve<T>();
    }

    public interface IContainerRegistry
    {
        /// <summary>
        /// Registers a page under its class name, or under <paramref name="name"/>; its view model is
        /// found by the naming convention.
        /// </summary>
        void RegisterForNavigation<TView>(string name = null) where TView : Page;

        void RegisterForNavigation<TView, TViewModel>(string name = null) where TView : Page where TViewModel : class;

        void Register<TFrom, TTo>() where TTo : TFrom;

        void RegisterSingleton<TFrom, TTo>() where TTo : TFrom;

        void RegisterInstance<T>(T instance);
    }

    internal class UnityContainerExtension : IContainerProvider, IContainerRegistry
    {
        private readonly IUnityContainer _unity = new UnityContainer();
        private readonly Dictionary<string, (Type View, Type ViewModel)> _views = new Dictionary<string, (Type View, Type ViewModel)>();

        public UnityContainerExtension(Application application)
        {
            Application = application;
        }

        /// <summary>
        /// The app that owns this container: it is not yet Application.Current while its
        /// constructor runs.
        /// </summary>
        public Application Application { get; }

        public T Resolve<T>() => _unity.Resolve<T>();

        public void RegisterForNavigation<TView>(string name = null) where TView : Page
        {
            _views[name ?? typeof(TView).Name] = (typeof(TView), null);
        }

        public void RegisterForNavigation<TView, TViewModel>(string name = null) where TView : Page where TViewModel : class
        {
            _views[name ?? typeof(TView).Name] = (typeof(TView), typeof(TViewModel));
        }

        public void Register<TFrom, TTo>() where TTo : TFrom => _unity.RegisterType<TFrom, TTo>();

        public void RegisterSingleton<TFrom, TTo>() where TTo : TFrom => _unity.RegisterSingleton<TFrom, TTo>();

        public void RegisterInstance<T>(T instance) => _unity.RegisterInstance(instance);

        /// <summary>
        /// Creates the page registered under <paramref name="name"/> and, when it has one, its view
        /// model, which gets a navigation service bound to this page.
        /// </summary>
        public Page CreatePage(string name)
        {
            if (!_views.TryGetValue(name, out var registration))
            {
                throw new KeyNotFoundException($"No page is registered for navigation as '{name}'.");
            }
            // A page with a parameterless constructor is built with it: Unity would pick the longest
            // constructor, such as NavigationPage(Page root).
            Page page = registration.View.GetConstructor(Type.EmptyTypes) != null
                ? (Page)Activator.CreateInstance(registration.View)
                : (Page)_unity.Resolve(registration.View);
            Type viewModelType = registration.ViewModel ?? FindViewModelType(registration.View);
            if (viewModelType != null)
            {
                var navigationService = new PageNavigationService(this, page);
                page.BindingContext = _unity.Resolve(viewModelType, new DependencyOverride(typeof(INavigationService), navigationService));
            }
            return page;
        }

        /// <summary>
        /// The naming convention: X.Views.Page becomes X.ViewModels.PageViewModel in the page's
        /// assembly; null when there is no such class.
        /// </summary>
        private static Type FindViewModelType(Type viewType)
        {
            string name = viewType.FullName;
            if (name == null || !name.Contains(".Views."))
            {
                return null;
            }
            return viewType.Assembly.GetType(name.Replace(".Views.", ".ViewModels.") + "ViewModel");
        }
    }
}
