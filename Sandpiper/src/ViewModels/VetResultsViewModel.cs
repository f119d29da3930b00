/*
 * Receives vet search results and a map position from the finder page through navigation
 * parameters, then passes them on to its view through MessagingCenter. Choosing a vet, by the
 * bound command or by a "SelectedVet" message from the VetResults view, navigates to "VetDetail"
 * with that vet as the "SelectedVet" parameter. Of the bindable properties, only Title, Vets and
 * Activity are set here.
 */
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Sandpiper.Analytics;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using Sandpiper.Views;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace Sandpiper.ViewModels
{
    public class VetResultsViewModel : BindableBase, INavigationAware, INavigatedAware
    {
        private readonly INavigationService _navigationService;
        private readonly IPortalServiceClient _serviceClient;
        private List<BrarafenContractsPortalModelVet> _vets;
        private string _title;
        private bool _searching;
        private string _zipcode;
        private BrarafenContractsPortalModelVet _selectedVet;
        private bool _activity;

        public VetResultsViewModel(INavigationService navigationService, IPortalServiceClient serviceClient)
        {
            _navigationService = navigationService;
            _serviceClient = serviceClient;
            // Shows "VETS" until OnNavigatedTo replaces it with "VET FINDER".
            Title = "Vets".ToUpper();
            // Messages from any VetResults view are routed through OnVetSelected into the same
            // navigation path as the command.
            MessagingCenter.Subscribe<VetResults, BrarafenContractsPortalModelVet>(this, "SelectedVet", OnVetSelected, null);
        }
        public DelegateCommand<BrarafenContractsPortalModelVet> VetSelectedCommand
        {
            get
            {
                return new DelegateCommand<BrarafenContractsPortalModelVet>(OnVetSelectedCommand);
            }
        }

        /// <summary>
        /// A null vet is ignored. Any exception from navigation is caught and dropped, so a failed
        /// navigation leaves the user on this page with no message.
        /// </summary>
        private async void OnVetSelectedCommand(BrarafenContractsPortalModelVet selectedVet)
        {

            if (selectedVet != null)
            {
                try
                {
                    var parameters = new NavigationParameters();
                    parameters.Add("SelectedVet", selectedVet);
                    await _navigationService.NavigateAsync("VetDetail", parameters);
                }
                catch
                {
                }
            }
        }
        private void OnVetSelected(VetResults sender, BrarafenContractsPortalModelVet selectedVet)
        {
            OnVetSelectedCommand(selectedVet);
        }
        public void OnNavigatedFrom(INavigationParameters parameters)
        {

        }

        /// <summary>
        /// Reads the parameters that VetFinderViewModel.VetSearchByZip sets. Each key is optional,
        /// and a missing key skips its message. The casts expect the finder's types, a List of vets
        /// and a Position struct, and throw InvalidCastException for anything else.
        /// </summary>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            // Activity is set and cleared within this synchronous method with no await in between.
            Activity = true;

            Title = "VET FINDER";
            GASConnect.Track_App_Page("VetResults");
           
            if (parameters.ContainsKey("VetSearchResults"))
            {
                Vets = (List<BrarafenContractsPortalModelVet>)parameters["VetSearchResults"];
                // The view gets the list and the position by message. The sender type here is
                // VetResultsViewModel, so a subscriber must name that type to receive them.
                MessagingCenter.Send<VetResultsViewModel, List<BrarafenContractsPortalModelVet>>(this, "VetResults", Vets);
            }
            if (parameters.ContainsKey("Position"))
            {
                var position = (Position)parameters["Position"];
                MessagingCenter.Send<VetResultsViewModel, Position>(this, "Position", position);
            }
            Activity = false;

        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {

        }
        BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull _pagedVets = new BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull();

        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }
        public bool Searching
        {
            get { return _searching; }
            set { SetProperty(ref _searching, value); }
        }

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
        public BrarafenContractsPortalModelVet SelectedVet
        {
            get { return _selectedVet; }
            set { SetProperty(ref _selectedVet, value); }
        }


        public bool Activity
        {
            get { return _activity; }
            set { SetProperty(ref _activity, value); }
        }
    }
}
