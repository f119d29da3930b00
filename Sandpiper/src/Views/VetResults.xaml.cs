/*
 * Shows the same vet map as the finder page, driven by VetResultsViewModel. A "Position" message
 * recentres the map, and a "VetResults" message geocodes each vet's address into a pin. Unlike the
 * finder, this page collects all the pins first and adds them to the map together after the last
 * geocode. Tapping a pin sends its vet as "SelectedVet", with VetResults as the sender type.
 */
using Sandpiper.Service.Models;
using Sandpiper.Services;
using Sandpiper.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;
namespace Sandpiper.Views
{
    public partial class VetResults : ContentPage
    {
        private Geocoder _geocoder;
        private Map MyMap;

        public VetResults()
        {
            InitializeComponent();
            // The map starts at a fixed centre with a 10-mile radius and keeps it until a Position
            // message arrives.
            MyMap = new Map(MapSpan.FromCenterAndRadius(new Position(40.730610, -73.935242), Distance.FromMiles(10)));
            MyMap.HeightRequest = 200;
            MyMap.WidthRequest = 250;
            MyMap.MapType = MapType.Street;

            // Insert at index 0 places the map ahead of the children declared in XAML under body.
            body.Children.Insert(0, MyMap);



        }
        protected override void OnAppearing()
        {
            // Both handlers use MyMap, which the constructor has already built.
            MessagingCenter.Subscribe<VetResultsViewModel, Position>(this, "Position", OnCurrentLocation);
            MessagingCenter.Subscribe<VetResultsViewModel, List<BrarafenContractsPortalModelVet>>(this, "VetResults", OnVetResults);
            base.OnAppearing();
        }

        private async void OnVetResults(VetResultsViewModel sender, List<BrarafenContractsPortalModelVet> vets)
        {
            List<Pin> pins = new List<Pin>();
            // The old pins go at once, but the new ones appear only after the whole loop. For an
            // empty list the map is left with no pins.
            MyMap.Pins.Clear();
            foreach (BrarafenContractsPortalModelVet vet in vets)
            {
                // The fields are joined with single spaces, so an empty field leaves a double
                // space in the text sent to the geocoder.
                string address = vet.Street1 + " " + vet.City + " " + vet.StateName + " " + vet.Zipcode;

                Pin pin = new Pin();
                pin.Type = PinType.Place;
                pin.Address = address;
                pin.Label = vet.CompanyName;
                pin.BindingContext = vet;
                // Geocoding runs one address at a time; an unmatched address, or one the geocoder
                // fails on, leaves the pin at 0,0.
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


            }
            // Pins are added only after every address has been geocoded, one after another, so one
            // slow lookup delays them all.
            foreach (Pin p in pins)
            {
                MyMap.Pins.Add(p);
            }


        }



        private void OnCurrentLocation(VetResultsViewModel sender, Position position)
        {
            MyMap.MoveToRegion(MapSpan.FromCenterAndRadius(position, Distance.FromMiles(10)));
        }
        /// <summary>
        /// Any geocoder failure is logged and rethrown; OnVetResults then leaves that pin at 0,0.
        /// </summary>
        private async Task<Position> GetFirstPositionFromAddress(string address)
        {
            try
            {
                _geocoder = new Geocoder();

                IEnumerable<Position> approximateLocations = await _geocoder.GetPositionsForAddressAsync(address);
                List<Position> approximateList = approximateLocations.ToList();
                // With no match, FirstOrDefault on the empty list gives the default Position, 0,0.
                return approximateList.FirstOrDefault();
            }

            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);
                throw ex;
            }
        }
        private void OnPinClicked(object sender, EventArgs e)
        {
            Pin pin = sender as Pin;
            // The cast holds for pins made in OnVetResults, whose binding context is the vet.
            BrarafenContractsPortalModelVet vet = (BrarafenContractsPortalModelVet)pin.BindingContext;
            MessagingCenter.Send<VetResults, BrarafenContractsPortalModelVet>(this, "SelectedVet", vet);
        }


    }
}
