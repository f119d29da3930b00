/*
 * Shows a street map of vets. The constructor inserts a map above the XAML content, and each
 * appearance subscribes to messages from VetFinderViewModel that recentre the map or supply a vet
 * list. Each vet's address is geocoded into a pin whose binding context is that vet. Tapping a pin
 * sends the vet out as a "SelectedVet" message. The back button is taken over and sends a
 * "ReturnToHomepage" message instead.
 */
using Prism.Services;
using Sandpiper.Service.Models;
using Sandpiper.Services;
using Sandpiper.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;
namespace Sandpiper.Views
{
    public partial class VetFinder : ContentPage
    {
        private readonly IPageDialogService _dialogService;
        /// <summary>
        /// Each lookup replaces this with a new Geocoder, so the field only holds the most recent
        /// one.
        /// </summary>
        private Geocoder _geocoder;
        /// <summary>
        /// Built in Setup, not in XAML; the message handlers below assume Setup has already run.
        /// </summary>
        private Map MyMap;

        public VetFinder()
        {
            InitializeComponent();
            Setup();
        }
        public void Setup()
        {
            // The map starts at a fixed position with a 10-mile radius and stays there until a
            // location message moves it.
            MyMap = new Map(MapSpan.FromCenterAndRadius(new Position(40.730610, -73.935242), Distance.FromMiles(10)));
            MyMap.HeightRequest = 200;
            MyMap.WidthRequest = 250;
            MyMap.MapType = MapType.Street;

            // Index 0 puts the map before the children declared in XAML under body. Calling Setup
            // again would add a second map and point MyMap at the new one.
            body.Children.Insert(0,MyMap);

            

        }
        protected override void OnAppearing()
        {
            // The location on entry comes as a Location, the geocoded zip of a search as a
            // Position. The subscriptions of an earlier appearance are dropped first, so each
            // message reaches the page once.
            MessagingCenter.Unsubscribe<VetFinderViewModel, Location>(this, "CurrentLocation");
            MessagingCenter.Unsubscribe<VetFinderViewModel, Position>(this, "CurrentLocation");
            MessagingCenter.Unsubscribe<VetFinderViewModel, List<BrarafenContractsPortalModelVet>>(this, "VetResults");
            MessagingCenter.Subscribe<VetFinderViewModel, Location>(this, "CurrentLocation", OnCurrentLocation);
            MessagingCenter.Subscribe<VetFinderViewModel, Position>(this, "CurrentLocation", (sender, position) => MyMap.MoveToRegion(MapSpan.FromCenterAndRadius(position, Distance.FromMiles(10))));
            MessagingCenter.Subscribe<VetFinderViewModel, List<BrarafenContractsPortalModelVet>>(this, "VetResults", OnVetResults);
            base.OnAppearing();
        }

        /// <summary>
        /// Pins are added one at a time, each after its own geocode finishes, so they appear
        /// gradually. They replace the pins of an earlier search.
        /// </summary>
        private async void OnVetResults(VetFinderViewModel sender, List<BrarafenContractsPortalModelVet> vets)
        {
            List<Pin> pins = new List<Pin>();
            MyMap.Pins.Clear();
            foreach (BrarafenContractsPortalModelVet vet in vets)
            {
                // The fields are joined with single spaces. An empty field leaves two spaces in a
                // row, and the text goes to the geocoder as it is.
                string address = vet.Street1 + " " + vet.City + " " + vet.StateName + " " + vet.Zipcode;

                Pin pin = new Pin();
                pin.Type = PinType.Place;
                pin.Address = address;
                pin.Label = vet.CompanyName;
                // OnPinClicked reads the vet back from here.
                pin.BindingContext = vet;
                // An address with no geocoder match yields the default Position, so its pin is
                // placed at 0,0; so is one the geocoder fails on.
                try
                {
                    pin.Position = await GetFirstPositionFromAddress(address);
                }
                catch (Exception ex)
                {
                    AsyncErrorHandler.HandleException(ex);
                }
                pin.Clicked += OnPinClicked;
                pins.Add(pin);
                MyMap.Pins.Add(pin);
            }

           
        }

        private void OnPinClicked(object sender, EventArgs e)
        {
            Pin pin = sender as Pin;
            // The cast holds for pins made in OnVetResults, which set the vet as their binding
            // context.
            BrarafenContractsPortalModelVet vet = (BrarafenContractsPortalModelVet)pin.BindingContext;
            // Receivers must subscribe with VetFinder as the sender type to get this message.
            MessagingCenter.Send<VetFinder, BrarafenContractsPortalModelVet>(this, "SelectedVet", vet);
        }

        private async Task<Position> GetFirstPositionFromAddress(string address)
        {
            try
            {
                _geocoder = new Geocoder();

                IEnumerable<Position> approximateLocations = await _geocoder.GetPositionsForAddressAsync(address);
                List<Position> approximateList = approximateLocations.ToList();
                // With no match the list is empty, and FirstOrDefault returns the default
                // Position, 0,0.
                return approximateList.FirstOrDefault();
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);
                // The exception is rethrown after logging, so the caller's catch logs it again and
                // the pin keeps its default position.
                throw ex;
            }
        }

        private void OnCurrentLocation(VetFinderViewModel sender, Location location)
        {
            MyMap.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(location.Latitude,location.Longitude), Distance.FromMiles(10)));
        }
        protected override bool OnBackButtonPressed()
        {
            // Returning true stops the default back navigation; whoever receives the message
            // decides where to go.
            MessagingCenter.Send<VetFinder>(this, "ReturnToHomepage");
            return true;
        }


    }




}
