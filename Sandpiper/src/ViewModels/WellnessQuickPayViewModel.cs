/*
 * Holds the claim handed to the wellness quick-pay page and exposes it for binding, along with a
 * title and an Activity flag. OnNavigatedTo reads the claim from the "NewClaim" navigation
 * parameter. GetQuickPayOptions then asks the portal service for quick-pay options using that
 * claim's pet id and injury date, so it depends on a claim having arrived first.
 */
using Prism.Mvvm;
using Prism.Navigation;
using Rg.Plugins.Popup.Services;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using Sandpiper.Views.Popups;
using System;

namespace Sandpiper.ViewModels
{
    public class WellnessQuickPayViewModel : BindableBase, INavigationAware, INavigatedAware
    {
        private readonly INavigationService _navigationService;
        private readonly IPortalServiceClient _serviceClient;


        private bool _activity;
        public bool Activity
        {
            get { return _activity; }
            set { SetProperty(ref _activity, value); }
        }
        private string _title;
        private BrarafenContractsPortalModelNewClaim _claim;

        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }
        public BrarafenContractsPortalModelNewClaim Claim
        {
            get { return _claim; }
            set { SetProperty(ref _claim, value); }
        }
        public WellnessQuickPayViewModel(IPortalServiceClient serviceClient, INavigationService navigationService)
        {
            _serviceClient = serviceClient;
            _navigationService = navigationService;
        }
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        /// <summary>
        /// The title is set before the claim is read. If "NewClaim" is absent, Claim keeps its
        /// earlier value, which is null on first arrival. The catch covers a failed cast and clears
        /// Activity on that path too.
        /// </summary>
        public void OnNavigatedTo(INavigationParameters parameters)
        {

            Activity = true;
            try
            {
                Title = "SUBMIT A CLAIM";
                if (parameters.ContainsKey("NewClaim"))
                {
                    Claim = (BrarafenContractsPortalModelNewClaim)parameters["NewClaim"];
                }

                Activity = false;
            }
            catch (Exception ex)
            {
                Activity = false;
            }
        }

        /// <summary>
        /// Needs Claim to be set first; a null Claim throws NullReferenceException. Because the
        /// method is async void, a caller can neither await it nor catch its exceptions.
        /// </summary>
        public async void GetQuickPayOptions()
        {
            var result = await _serviceClient.GetQuickPayOptions((int)Claim.SelectedPetId, Claim.InjuryDate.Value);
        }
    }
}
