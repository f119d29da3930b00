/*
 * Backs the change-coverage page: it sets the upper-cased title each time the page is navigated
 * to. Its command sends the user to the ContactUs page through the injected navigation service.
 */
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;

namespace Sandpiper.ViewModels
{
    public class CoverageChangeViewModel : BindableBase, INavigationAware, INavigatedAware
    {
        readonly INavigationService _navigationService;

        private string _title;

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                SetProperty(ref _title, value, nameof(Title));
            }
        }


        /// <summary>
        /// A fresh command is built on each read of the property.
        /// </summary>
        public DelegateCommand GoToContactUsPageCommand => new DelegateCommand(GoToContactUsPage);

        async void GoToContactUsPage()
        {
            // Because the method is async void, whoever runs the command does not wait for this
            // navigation to finish.
            await _navigationService.NavigateAsync("ContactUs");
        }

        public CoverageChangeViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }
        
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            Title = "Change Your Coverage".ToUpper();
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
        }
    }
}
