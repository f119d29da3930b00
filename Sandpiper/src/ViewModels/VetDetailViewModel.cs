/*
 * Shows one vet passed in through navigation and offers three actions: calling the vet, opening
 * directions in a maps app, and adding the vet to favourites through the portal service.
 * OnNavigatedTo copies the vet's fields into bindable properties, which the page and the call
 * command's can-execute check read. The commands themselves read SelectedVet directly. IsFavorite
 * and IsNotFavorite are always set together as opposites.
 */
using System;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Sandpiper.Service;
using Xamarin.Essentials;
using Xamarin.Forms;
using Sandpiper.Analytics;
using Prism.Services;
using Rg.Plugins.Popup.Events;
using Sandpiper.Service.Models;

namespace Sandpiper.ViewModels
{
    public class VetDetailViewModel : BindableBase, INavigationAware
    {
        private readonly IPortalServiceClient _serviceClient;
        private readonly IPageDialogService _dialogService;

        #region Commands

        /// <summary>
        /// The button binds the instance built before VetPhone is set; it observes VetPhone, so it
        /// is enabled once the vet has a phone number.
        /// </summary>
        public DelegateCommand CallVetCommand => new DelegateCommand(CallVet, CanCallVet).ObservesProperty(() => VetPhone);
        public DelegateCommand GetDirectionsCommand => new DelegateCommand(GetDirections);
        public DelegateCommand AddToFavoritesCommand => new DelegateCommand(AddToFavoritesAsync);
        #endregion

        #region Properties

        /// <summary>
        /// This is set only from the SelectedVet parameter. When that key is absent, OnNavigatedTo
        /// copies from whatever value the field already holds.
        /// </summary>
        private BrarafenContractsPortalModelVet _selectedVet;
        public BrarafenContractsPortalModelVet SelectedVet
        {
            get { return _selectedVet; }
            set { SetProperty(ref _selectedVet, value); }
        }

        private string _title;
        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        private string _vetName;
        public string VetName
        {
            get { return _vetName; }
            set { SetProperty(ref _vetName, value); }
        }

        private string _vetAddress;
        public string VetAddress
        {
            get { return _vetAddress; }
            set { SetProperty(ref _vetAddress, value); }
        }

        private string _vetCity;
        public string VetCity
        {
            get { return _vetCity; }
            set { SetProperty(ref _vetCity, value); }
        }

        private string _vetPhone;
        public string VetPhone
        {
            get { return _vetPhone; }
            set { SetProperty(ref _vetPhone, value); }
        }

        private string _vetZip;
        public string VetZip
        {
            get { return _vetZip; }
            set { SetProperty(ref _vetZip, value); }
        }

        private string _vetState;
        public string VetState
        {
            get { return _vetState; }
            set { SetProperty(ref _vetState, value); }
        }

        private bool _activity;
        public bool Activity
        {
            get { return _activity; }
            set { SetProperty(ref _activity, value); }
        }

        private bool _isFavorite;
        public bool IsFavorite
        {
            get { return _isFavorite; }
            set { SetProperty(ref _isFavorite, value); }
        }

        /// <summary>
        /// Wherever it is set, it is the negation of IsFavorite.
        /// </summary>
        private bool _isNotFavorite;
        public bool IsNotFavorite
        {
            get { return _isNotFavorite; }
            set { SetProperty(ref _isNotFavorite, value); }
        }

        #endregion //Properties

        public VetDetailViewModel(IPortalServiceClient serviceClient, IPageDialogService dialogService)
        {
            _serviceClient = serviceClient;
            _dialogService = dialogService;
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            // The copy below is synchronous, so Activity is true only for the duration of this
            // method.
            Activity = true;
            GASConnect.Track_App_Page("VetDetails");
            if (parameters.ContainsKey("SelectedVet"))
                SelectedVet = (BrarafenContractsPortalModelVet)parameters["SelectedVet"];
            VetName = _selectedVet.CompanyName;
            Title = VetName;
            VetAddress = _selectedVet.Street1;
            VetCity = _selectedVet.City;
            VetState = _selectedVet.StateName;
            VetPhone = _selectedVet.PhoneNumber;
            VetZip = _selectedVet.Zipcode;
            IsFavorite = _selectedVet.IsFavorited;
            IsNotFavorite = !IsFavorite;
            Activity = false;
        }

        private bool CanCallVet()
        {
            return !string.IsNullOrWhiteSpace(VetPhone);
        }

        private void CallVet()
        {
            GASConnect.Track_App_Event(GAEventCategory.Vet, "CallVet");
            // The number comes from SelectedVet rather than VetPhone. After OnNavigatedTo the two
            // hold the same value.
            Device.OpenUri(new Uri("tel:" + SelectedVet.PhoneNumber));
        }

        private async void AddToFavoritesAsync()
        {
            try
            {
                // VetId must have a value, because Value is read directly.
                var result = await _serviceClient.AddVet(SelectedVet.VetId.Value);
                // Any non-null result marks the vet as a favourite. A null result changes nothing
                // and shows no message.
                if (result != null)
                {
                    this.IsFavorite = true;
                    this.IsNotFavorite = !IsFavorite;
                }
            }
            catch (Microsoft.Rest.HttpOperationException ex)
            {
                // Only HttpOperationException is caught here, and its response content becomes the
                // alert text.
                await _dialogService.DisplayAlertAsync("Error", ex.Response.Content, "OK");
            }
        }

        private void GetDirections()
        {
            GASConnect.Track_App_Event(GAEventCategory.Vet, "VetDirections");
            var url = string.Empty;
            // Builds a free-text query for the platform maps service. The address text is escaped,
            // so a # or & in it stays part of the query.
            var address = Uri.EscapeDataString($"{SelectedVet.Street1} {SelectedVet.Street2} {SelectedVet.City} {SelectedVet.StateName} {SelectedVet.Zipcode}");
            // iOS gets the first URL, and every other platform gets the second.
            if (Device.RuntimePlatform == Device.iOS)
            {
                url = $"http://maps.apple.com/maps?q={address}";
            }
            else
            {
                url = $"http://maps.google.com/maps?q={address}";
            }

            Device.OpenUri(new Uri(url));
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
        }
    }
}
