/*
 * Holds the address of a document to show and a busy flag for a viewer page. OnNavigatedTo copies
 * a "URI" parameter's text into PageURL and then clears Activity, so the view can replace its busy
 * indicator with the content.
 */
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Sandpiper.Services;
using Sandpiper.Service;
using Xamarin.Essentials;
using Sandpiper.Views;
using Polly;
using Sandpiper.Behaviors;

namespace Sandpiper.ViewModels
{
    public class PDFViewerViewModel : BindableBase, Prism.Navigation.INavigationAware, INavigatedAware
    {
        #region Private Variables

        private string _pageurl;

        #endregion

        #region Data Bindings

        public string PageURL
        {
            get => _pageurl;
            set { SetProperty(ref _pageurl, value); }
        }

        public bool Activity
        {
            get => _activity;
            set { SetProperty(ref _activity, value); }
        }
        #endregion

        /// <summary>
        /// Starts true, so the page stays busy until a navigation arrives carrying "URI"; without
        /// that key it never clears.
        /// </summary>
        private bool _activity = true;

        public PDFViewerViewModel()
        {
        }

        #region INavigationAware Interface
        public  void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("URI"))
            {
                // ToString is called on the stored object, so the key must map to a non-null
                // value.
                PageURL = parameters["URI"].ToString();
                Activity = false;
            }
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
        }
        #endregion
    }
}
