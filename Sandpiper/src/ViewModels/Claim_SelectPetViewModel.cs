/*
 * Lists the pets returned by the portal service as the first step of a claim, showing only pets
 * whose account is active or lapsed until the user asks to see all of them. Tapping a pet fetches
 * its full record, builds a new claim object and opens the claim-type page with that object as
 * "NewClaim". Opening this page also clears the persisted answers of later claim steps, so a new
 * claim does not inherit them.
 */
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Sandpiper.Service;
using System.Collections.Generic;
using Sandpiper.Service.Models;
using Sandpiper.Helpers;
using System.Linq;
using Sandpiper.Analytics;
using Sandpiper.Models;
using Sandpiper.Services;
using System;

namespace Sandpiper.ViewModels
{
    public class Claim_SelectPetViewModel : BindableBase, INavigationAware, INavigatedAware
    {
        private readonly IPortalServiceClient _serviceClient;
        private readonly INavigationService _navigationService;

        private string _title;
        public string Title { get => _title; set => SetProperty(ref _title, value); }

        private bool _hasCancelledPets;
        public bool HasCancelledPets { get => _hasCancelledPets; set => SetProperty(ref _hasCancelledPets, value); }

        private List<BrarafenContractsPortalModelPetSummary> _pets;
        public List<BrarafenContractsPortalModelPetSummary> Pets { get => _pets; set => SetProperty(ref _pets, value); }

        private BrarafenContractsPortalModelPetSummary _selectedPet;
        public BrarafenContractsPortalModelPetSummary SelectedPet { get => _selectedPet; set => SetProperty(ref _selectedPet, value); }

        private BrarafenContractsPortalModelPetSummary _incomingPet;
        public BrarafenContractsPortalModelPetSummary IncomingPet { get => _incomingPet; set => SetProperty(ref _incomingPet, value); }

        private bool _activity;
        public bool Activity { get => _activity; set => SetProperty(ref _activity, value); }

        private BrarafenContractsPortalModelNewClaim _claim;
        public BrarafenContractsPortalModelNewClaim Claim { get => _claim; set => SetProperty(ref _claim, value); }

        public DelegateCommand PetSelectedCommand => new DelegateCommand(GoToSelectClaimTypeAsync);
        public DelegateCommand GetAllPetsCommand => new DelegateCommand(GetAllPets);

        /// <summary>
        /// GetActivePets fills these on each visit and GetAllPets merges them; both stay null until
        /// the first load finishes.
        /// </summary>
        List<BrarafenContractsPortalModelPetSummary> activePets;
        List<BrarafenContractsPortalModelPetSummary> cancelledPets;

        public Claim_SelectPetViewModel(IPortalServiceClient serviceClient, INavigationService navigationService)
        {
            _serviceClient = serviceClient;
            _navigationService = navigationService;
        }

        /// <summary>
        /// Declared async void, so OnNavigatedTo's try/catch does not see exceptions thrown after
        /// the await; they are caught here, and Activity is cleared even when GetPets fails.
        /// </summary>
        private async void GetActivePets()
        {
            Activity = true;

            try
            {
                var pets = await _serviceClient.GetPets();

                activePets = new List<BrarafenContractsPortalModelPetSummary>();
                cancelledPets = new List<BrarafenContractsPortalModelPetSummary>();

                foreach (var pet in pets)
                {
                    // Names are capitalised for display before the pets are sorted into the two
                    // lists.
                    pet.Name = GetCapitalizedCase(pet.Name);
                    // Only these two exact, case-sensitive strings count as active; any other
                    // status, including null, puts the pet in the cancelled list.
                    if (pet.AccountStatus == "Active" || pet.AccountStatus == "Lapsed")
                    {
                        activePets.Add(pet);
                    }
                    else
                    {
                        cancelledPets.Add(pet);
                    }
                }
                Pets = activePets;
                // HasCancelledPets therefore reports whether any pet is left out of the list now
                // shown.
                HasCancelledPets = cancelledPets.Any();
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);
            }
            Activity = false;
        }

        /// <summary>
        /// Upper-cases only the first character and keeps the rest unchanged, so "rex" becomes
        /// "Rex" and "mAX" becomes "MAX"; an empty name makes Substring throw, and GetActivePets'
        /// catch handles it.
        /// </summary>
        private string GetCapitalizedCase(string value)
        {
            var first = value.Substring(0, 1);
            var rest = value.Substring(1, value.Length - 1);
            return first.ToUpper() + rest;
        }

        /// <summary>
        /// Needs GetActivePets to have finished so that both lists exist. allPets is the activePets
        /// list itself, so the cancelled pets are appended into it, and ToList gives Pets a
        /// separate copy. Clearing HasCancelledPets records that nothing is left out any more.
        /// </summary>
        private void GetAllPets()
        {
            Activity = true;
            var allPets = activePets;
            allPets.AddRange(cancelledPets);
            Pets = allPets.ToList();
            HasCancelledPets = false;
            Activity = false;
        }
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            Activity = true;

            try
            {
                // Clearing the claim-type snapshot means Claim_SelectClaimType's OnNavigatedTo
                // finds no saved answers and starts blank for the newly chosen pet.
                PersistingData.SavedPage4Info = null;
                PersistingData.SaveSelectClaimTypeInfo = null;

                Title = $"SELECT A PET"; 
                GASConnect.Track_App_Page("SelectPet");
                
                // Returns at its first await, so Activity stays true here until the load finishes
                // inside GetActivePets.
                GetActivePets();
            }
            catch
            {
                Activity = false;
            }

        }

        public async void GoToSelectClaimTypeAsync()
        {
            
            if (SelectedPet == null)
                return;
            Activity = true;
            try
            {
                // The claim takes its wellness flag, version and PetInfo from the fetched pet's
                // current account, and the claim-type page reads Version to set IsV4.
                var fullPetInfo = await _serviceClient.GetPet(SelectedPet.PetId.Value);
                // The .Value calls throw if the pet has no PetId, or if its current account lacks
                // HasWellness or MajorVersion; the catch below then keeps the user on this list.
                Claim = new BrarafenContractsPortalModelNewClaim
                {
                    SelectedPetId = SelectedPet.PetId,
                    OriginId = 8,
                    PetName = SelectedPet.Name,
                    Gender = SelectedPet.Gender,
                    HasWellness = fullPetInfo.CurrentAccount.HasWellness.Value,
                    Version = fullPetInfo.CurrentAccount.MajorVersion.Value,
                    PetInfo = fullPetInfo.CurrentAccount
                };
                var parameters = new NavigationParameters
                {
                    {"NewClaim", Claim}
                };

                // Activity is cleared before navigation is awaited, so the busy indicator is
                // already off when the next page opens.
                Activity = false;
                await _navigationService.NavigateAsync("Claim_SelectClaimType", parameters);
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);
                Activity = false;
            }
            // Clearing the selection lets the same pet be tapped again when the user comes back to
            // this list, or after its details could not be fetched.
            SelectedPet = null;
        }
    }
}
