/*
 * Drives the vet finder page: it turns a typed zip code, or the device's last known location
 * reverse-geocoded to a zip, into a portal search for vets and hands the results to the results
 * page. Both search paths end in VetSearchByZip. It checks the zip, geocodes it to a map position,
 * fetches the user's saved vets to flag favourites, and navigates to "VetResults" with the list
 * and the position. A vet pick opens a selection popup, whether it comes from the bound command or
 * from a "SelectedVet" message sent by the VetFinder view. The view is fed through
 * "CurrentLocation" and "VetResults" messages, and Searching marks a search in progress.
 */
using Microsoft.AppCenter.Crashes;
using Microsoft.Rest;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Services;
using Sandpiper.Analytics;
using Sandpiper.Behaviors;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using Sandpiper.Services;
using Sandpiper.Views;
using Sandpiper.Views.Popups;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace Sandpiper.ViewModels
{
    public class VetFinderViewModel : BindableBase, INavigationAware, INavigatedAware
    {
        private readonly INavigationService _navigationService;
        private readonly IPortalServiceClient _serviceClient;
        private readonly IPageDialogService _dialogService;
        /// <summary>
        /// Current result list; each successful search assigns a new list, so SetProperty raises
        /// one change notification per search.
        /// </summary>
        private List<BrarafenContractsPortalModelVet> _vets;
        private string _zipcode;
        private bool _searching;
        private BrarafenContractsPortalModelVet _selectedVet;
        private string _title;

        public List<BrarafenContractsPortalModelVet> Vets
        {
            get { return _vets; }
            set { SetProperty(ref _vets, value); }
        }

        public string Zipcode
        {
            get { return _zipcode; }
            set { SetProperty(ref _zipcode, value); }
        }
        public bool Searching
        {
            get { return _searching; }
            set { SetProperty(ref _searching, value); }
        }
        public BrarafenContractsPortalModelVet SelectedVet
        {
            get { return _selectedVet; }
            set { SetProperty(ref _selectedVet, value); }
        }

        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        /// <summary>
        /// A new command is built on every get. ObservesProperty re-runs CanSearchByZip whenever
        /// Zipcode raises a change, so the command is enabled only while the zip is non-empty; the
        /// five-character check happens later in VetSearchByZip.
        /// </summary>
        public DelegateCommand VetByZipCommand
        {
            get
            {
                return new DelegateCommand(VetSearchByZip, CanSearchByZip)
                    .ObservesProperty(() => Zipcode);
            }
        }

        private bool CanSearchByZip()
        {
            return !string.IsNullOrEmpty(Zipcode);
        }
        /// <summary>
        /// Built with no CanExecute, so the command can always run; a missing location is handled
        /// inside the search itself.
        /// </summary>
        public DelegateCommand VetSearchByLocation
        {
            get
            {
                return new DelegateCommand(OnVetSearchByLocation);
            }
        }

        public DelegateCommand<BrarafenContractsPortalModelVet> VetSelectedCommand
        {
            get
            {
                return new DelegateCommand<BrarafenContractsPortalModelVet>(OnVetSelectedCommand);
            }
        }

        /// <summary>
        /// A null vet does nothing. Any failure while building or pushing the popup is reported to
        /// App Center Crashes instead of being thrown, since an async void method has no caller to
        /// receive it.
        /// </summary>
        private async void OnVetSelectedCommand(BrarafenContractsPortalModelVet vet)
        {
            if (vet != null)
            {
                // Clears the bound selection before the popup opens, so the selected item no
                // longer holds this vet.
                SelectedVet = null;
                try
                {
                    var page = new PopupVetSelectionPage(vet, _serviceClient, _dialogService);
                    // The false argument turns off the push animation.
                    await PopupNavigation.Instance.PushAsync(page, false);

                }
                catch (Exception ex)
                {
                    Crashes.TrackError(ex);
                }
            }
        }
        /// <summary>
        /// Holds the last page returned by SearchForVets; VetSearchByZip overwrites it and reads
        /// only its Results.
        /// </summary>
        BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull _pagedVets = new BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull();

        public VetFinderViewModel(INavigationService navigationService, IPortalServiceClient serviceClient, IPageDialogService dialogService)
        {
            _navigationService = navigationService;
            _serviceClient = serviceClient;
            _dialogService = dialogService;
            // A null source means "SelectedVet" messages from any VetFinder instance are handled,
            // and they are routed into the same popup path as the command.
            MessagingCenter.Subscribe<VetFinder, BrarafenContractsPortalModelVet>(this, "SelectedVet", OnVetSelected, null);
            // This handler unsubscribes itself after the first message, so the return to the
            // homepage runs at most once per view model; the "SelectedVet" subscription stays in
            // place.
            MessagingCenter.Subscribe<VetFinder>(this, "ReturnToHomepage", (sender) =>
            {
                NavigationBackButtonHandler.ReturnToHomepage(_navigationService);
                MessagingCenter.Unsubscribe<VetFinder>(this, "ReturnToHomepage");
            }, null);
        }

        private void OnVetSelected(VetFinder sender, BrarafenContractsPortalModelVet vet)
        {
            OnVetSelectedCommand(vet);
        }

        /// <summary>
        /// Uses the last known location rather than asking for a new fix. With none, any alert
        /// comes from GetCurrentLocation and the search ends quietly. An exception from reverse
        /// geocoding falls into the bare catch, which only clears Searching.
        /// </summary>
        private async void OnVetSearchByLocation()
        {
            Searching = true;
            try
            {
                Location location = await GetCurrentLocation(true);
                if (location == null)
                {
                    Searching = false;
                    return;
                }
                IEnumerable<Placemark> addresses = await Geocoding.GetPlacemarksAsync(location);
                string zip = null;
                // zip ends up as the postal code of the last placemark that has one: placemarks
                // with codes A then B leave B. If none has one, zip stays null and VetSearchByZip
                // shows the invalid-zip alert.
                foreach (var address in addresses.Where(a => a.PostalCode != null))
                {
                    if (address != null)
                    {
                        try
                        {
                            zip = address.PostalCode;
                        }
                        catch (HttpOperationException ex)
                        {
                            await _dialogService.DisplayAlertAsync("Error", ex.Response.Content, "OK");
                            Searching = false;
                            return;
                        }
                    }
                }
                // VetSearchByZip takes no argument and reads Zipcode, so the zip must be stored
                // here before the call.
                Zipcode = zip;
                VetSearchByZip();
                Searching = false;
            }
            catch
            {
                Searching = false;
            }
        }

        /// <summary>
        /// It needs a zip of exactly five characters: "9021" or null stops with the invalid-zip
        /// alert before any geocoding or service call. Only the length is tested, not the
        /// characters.
        /// </summary>
        private async void VetSearchByZip()
        {
            // Stays the default Position, with latitude and longitude 0, if geocoding finds
            // nothing or throws. It is still passed to the results page in that case.
            Position position = new Position();
            if (string.IsNullOrEmpty(Zipcode) || Zipcode.Length != 5)
            {
                await _dialogService.DisplayAlertAsync("Error", MessageRepository.InvalidZipcode, "OK");
                return;
            }
            try
            {
                Geocoder geo = new Geocoder();
                // The first match is broadcast as "CurrentLocation" with a Position argument.
                // MessagingCenter keys a message by sender type, argument type and name, so it is
                // kept apart from the Location-typed message of the same name that OnNavigatedTo
                // sends.
                var positions = (await geo.GetPositionsForAddressAsync(Zipcode)).ToList();
                if (positions != null && positions.Any())
                {
                    position = positions.First();
                    MessagingCenter.Send<VetFinderViewModel, Position>(this, "CurrentLocation", position);
                }
            }
            catch
            {

            }
            Searching = true;
            // The zip is copied once, so the search request uses the value that was checked above.
            string zip = Zipcode;
            try
            {
                // Saved vets are fetched first so that each result can be flagged as a favourite
                // by matching VetId.
                var myvets = await _serviceClient.GetVets();
                _pagedVets = await _serviceClient.SearchForVets(zip, 1, 10);
                if (_pagedVets.Results != null && _pagedVets.Results.Count > 0)
                {
                    List<BrarafenContractsPortalModelVet> foundVets = new List<BrarafenContractsPortalModelVet>();
                    foreach (var vet in _pagedVets.Results)
                    {
                        // Appends a comma to the city, so "Austin" becomes "Austin,".
                        vet.City = vet.City + ",";
                        foundVets.Add(vet);
                        // Value is read on both VetIds, so a result or saved vet with a null VetId
                        // throws here and ends the search like a failed service call.
                        vet.IsFavorited = myvets.Results.Any(x => x.VetId.Value == vet.VetId.Value);
                    }
                    Searching = false;
                    Vets = foundVets;
                    // Results go out two ways: a "VetResults" message for any subscriber, and the
                    // "VetSearchResults" and "Position" navigation parameters that
                    // VetResultsViewModel reads when the results page opens.
                    MessagingCenter.Send<VetFinderViewModel, List<BrarafenContractsPortalModelVet>>(this, "VetResults", Vets);
                    var parameters = new NavigationParameters();
                    parameters.Add("Position", position);
                    parameters.Add("VetSearchResults", Vets);
                    await _navigationService.NavigateAsync("VetResults", parameters);
                }
                else
                {
                    Searching = false;
                    await _dialogService.DisplayAlertAsync("Error", MessageRepository.NoClinicFound, "OK");
                }
            }
            catch (HttpOperationException httpEx)
            {
                await _dialogService.DisplayAlertAsync("Error", httpEx.Response.Content, "OK");
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);
            }
            // Reached on every path through the try, so Searching is cleared even after an error.
            Searching = false;
        }
        /// <summary>
        /// Reads the cached last known location, so it can return null when the device has none.
        /// isUserAction decides whether a failure shows the enable-location alert; every exception
        /// type gives the same message and a null result.
        /// </summary>
        async Task<Location> GetCurrentLocation(bool isUserAction)
        {
            try
            {
                return await Geolocation.GetLastKnownLocationAsync();
            }
            // Catch one of the following exceptions:
            // FeatureNotSupportedException
            // FeatureNotEnabledException
            // PermissionException
            catch (FeatureNotSupportedException fnsEx)
            {
                // Handle not supported on device exception
                if (isUserAction)
                    await _dialogService.DisplayAlertAsync("Error", MessageRepository.EnableLocation, "OK");
            }
            catch (FeatureNotEnabledException fneEx)
            {
                // Handle not enabled on device exception
                if (isUserAction)
                    await _dialogService.DisplayAlertAsync("Error", MessageRepository.EnableLocation, "OK");
            }
            catch (PermissionException pEx)
            {
                // Handle permission exception
                if (isUserAction)
                    await _dialogService.DisplayAlertAsync("Error", MessageRepository.EnableLocation, "OK");
            }
            catch (Exception ex)
            {
                // Unable to get location
                if (isUserAction)
                    await _dialogService.DisplayAlertAsync("Error", MessageRepository.EnableLocation, "OK");
            }

            return null;
        }
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        /// <summary>
        /// Runs on each arrival: it sets the title, logs the page view, and broadcasts the last
        /// known location as "CurrentLocation" when there is one. Passing false means a failure
        /// here shows no alert.
        /// </summary>
        public async void OnNavigatedTo(INavigationParameters parameters)
        {
            Title = "VET FINDER";
            Sandpiper.Analytics.GASConnect.Track_App_Page("VetFinder");
            var location = await GetCurrentLocation(false);
            if (location != null)
            {
                MessagingCenter.Send<VetFinderViewModel, Location>(this, "CurrentLocation", location);
            }
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
        }
    }
}
