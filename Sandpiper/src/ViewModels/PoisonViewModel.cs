/*
 * Backs the poison emergency page. On construction it asks the portal service for the brand named
 * by the app's "BrandAbbr" resource and sets IsASPCA when that brand's name matches. CallCommand
 * dials a fixed phone number. Title is set each time the page is navigated to, and the other
 * navigation hooks do nothing.
 */
using System;
using Prism.Mvvm;
using Prism.Navigation;
using Xamarin.Forms;
using Sandpiper.Service;
using Sandpiper.Services;
using Prism.Commands;

namespace Sandpiper.ViewModels
{
    public class PoisonViewModel : BindableBase, INavigationAware
    {
        #region -- Private Variables --
        private readonly IPortalServiceClient _serviceClient;
        private string _title;
        private bool _isASPCA;
        #endregion

        #region -- Public properties --
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public bool IsASPCA
        {
            get => _isASPCA;
            set => SetProperty(ref _isASPCA, value);
        }

        /// <summary>
        /// A new command is built on each read of the property; every instance runs CallASPCA.
        /// </summary>
        public DelegateCommand CallCommand => new DelegateCommand(CallASPCA);

        #endregion

        #region -- Constructor --
        public PoisonViewModel(IPortalServiceClient serviceClient) : base()
        {
            _serviceClient = serviceClient;
            GetContactUsDetails();
        }
        #endregion

        /// <summary>
        /// Runs from the constructor as async void, so a failed brand lookup cannot be awaited or
        /// caught by the caller; it goes to AsyncErrorHandler here. IsASPCA stays false until the
        /// lookup completes, and after a failed one.
        /// </summary>
        private async void GetContactUsDetails()
        {
            try
            {
                // The resource indexer throws if the key is missing, and that exception reaches
                // the catch below.
                string brandAbbr = Application.Current.Resources["BrandAbbr"].ToString();
                var brand = await _serviceClient.GetBrandInformation(brandAbbr);
                // An exact, case-sensitive match on the returned brand name.
                IsASPCA = brand.Name == "APHI";
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);
            }
        }

        private void CallASPCA()
        {
            Device.OpenUri(new Uri("tel:18884264435"));
        }

        #region -- Public Methods --
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            // Title stays null until the first navigation to the page, then it is reset on each
            // one.
            Title = "Poison Emergencies".ToUpper();
        }
        public void OnNavigatingTo(INavigationParameters parameters)
        {
        }
        #endregion
    }
}
