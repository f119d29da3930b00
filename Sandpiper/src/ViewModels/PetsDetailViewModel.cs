/*
 * A view model for a pet detail page. On arrival it takes a PetItem from the navigation parameters
 * and exposes that pet's summary and name for binding. It then routes user commands either to
 * other pages or to a policy PDF. Coverage detail, wellness schedule and policy PDF each have a
 * pair of commands, one reading the summary's current Account and one its NextAccount, and all of
 * them assume OnNavigatedTo has already set PetSummary. PDFs open after a storage permission
 * check, using an auth token from stored credentials. On Android a download popup reports its
 * result back through MessagingCenter messages, which this class subscribes to on arrival and
 * drops on leaving.
 */
using System;
namespace Sandpiper.ViewModels
{
	using System;
	using System.Threading.Tasks;

	using Sandpiper.Analytics;
	using Sandpiper.Services;
	using Sandpiper.Service.CrossPlatform;
	using Sandpiper.Service;
	using Sandpiper.Service.Models;
	using Sandpiper.Views;
	using Rg.Plugins.Popup.Services;

    using Plugin.Media.Abstractions;
    using Plugin.Permissions.Abstractions;

    using Newtonsoft.Json;

    using Polly;
    using System.Net.Http;
    using Sandpiper.Models;
    using Microsoft.AppCenter.Crashes;
    using Prism.Commands;
    using Prism.Mvvm;
    using Prism.Navigation;
    using Prism.Services;
    using Rg.Plugins.Popup.Pages;
    using Sandpiper.Interfaces;
    using Sandpiper.Views.Popups;
    using Xamarin.Auth;
    using Xamarin.Essentials;
    using Xamarin.Forms;
    using Plugin.Permissions;
    public class PetsDetailViewModel : BindableBase, INavigationAware, INavigatedAware
	{
		private readonly IPortalServiceClient _serviceClient;
		private readonly INavigationService _navigationService;
		private readonly IAuthHandler _authHandler;
        private readonly IDownloader _iDownloader;
        private readonly IDependencyService _depService;
        /// <summary>
        /// These command properties are expression-bodied, so every read of one builds a new
        /// DelegateCommand around the same handler.
        /// </summary>
        public DelegateCommand GoToWellnessCommand => new DelegateCommand(GoToWellnessPage);
		public DelegateCommand GoToFutureWellnessCommand => new DelegateCommand(GoToFutureWellnessPage);
		public DelegateCommand OpenPDFCommand => new DelegateCommand(OpenPolicyPdf);
		public DelegateCommand OpenFuturePDFCommand => new DelegateCommand(OpenFuturePolicyPdf);
		public DelegateCommand SubmitClaimForThisPetCommand => new DelegateCommand(SubmitClaimForThisPet);

        private PetItem _petItem;
        private bool _activity;
        public DelegateCommand CceDetailCommand => new DelegateCommand(OnCceDetail);
        public DelegateCommand FutureCceDetailCommand => new DelegateCommand(OnFutureCceDetail);

        /// <summary>
        /// Stays null until OnNavigatedTo receives a "PetItem" parameter, and every command handler
        /// below dereferences it.
        /// </summary>
        private BrarafenContractsPortalModelCurrentPetSummary _petSummary;
	    private string _title;

        public PetItem PetItem
        {
            get { return _petItem; }
            set
            {
                // SetProperty notifies only when the value changes. The extra
                // RaisePropertyChanged, which takes this property's name from the caller, notifies
                // again so bindings refresh even when the same instance is assigned again.
                SetProperty(ref _petItem, value);
                RaisePropertyChanged();
            }
        }

        public bool Activity
        {
            get => _activity;
            set => SetProperty(ref _activity, value);
        }

        public BrarafenContractsPortalModelCurrentPetSummary PetSummary
        {
            get => _petSummary;
            set
            {
                // Same double notification as PetItem, so bindings on nested summary fields are
                // re-read on every assignment.
                SetProperty(ref _petSummary, value);
                RaisePropertyChanged();
            }
        }

        public string Title { get => _title; set => SetProperty(ref _title, value); }

        /// <summary>
        /// IAuthHandler and IDownloader are resolved once here, while IDPFViewer is resolved only
        /// when a downloaded file is opened.
        /// </summary>
        public PetsDetailViewModel(INavigationService navigationService, IPortalServiceClient serviceClient, IDependencyService depService)
		{
			_navigationService = navigationService;
			_serviceClient = serviceClient;
			_authHandler = depService.Get<IAuthHandler>();
            _iDownloader = depService.Get<IDownloader>();
            _depService = depService;
        }
        private async void OnCceDetail()
        {
            // The detail page gets the current Account under "PetDetail". OnFutureCceDetail sends
            // NextAccount under the same key to the same page.
            var navigationParams = new NavigationParameters
            {
                {"PetDetail",PetSummary.Account },  { "PetName", PetSummary.Name }
            };

            await _navigationService.NavigateAsync("CCEDetail", navigationParams);

        }
        private async void OnFutureCceDetail()
        {
            var navigationParams = new NavigationParameters
            {
                {"PetDetail",PetSummary.NextAccount },  { "PetName", PetSummary.Name }
            };

            await _navigationService.NavigateAsync("CCEDetail", navigationParams);

        }

        private async void GoToWellnessPage()
		{
 
			// Version is "V4" when the account's V4Pet is true and "NotV4" otherwise, so a true
			// flag sends "V4".
			var navigationParams = new NavigationParameters
			{
				{ "WellnessSchedule", PetSummary.Account.WellnessSchedule }, {"WellnessOption",PetSummary.Account.WellnessOption }, { "PetName", PetSummary.Name },
				{ "Account", PetSummary.Account },{"PetId",PetSummary.PetId},{ "CurrentlyViewing", "Current" },
                { "Version", PetSummary.Account.V4Pet?"V4":"NotV4" }
            };

			await _navigationService.NavigateAsync("WellnessSchedule", navigationParams);
		}
		private async void GoToFutureWellnessPage()
		{
			// Builds the same keys and values as GoToWellnessPage, but reads schedule, option,
			// account and version from NextAccount.
			var navigationParams = new NavigationParameters
			{
				{ "WellnessSchedule", PetSummary.NextAccount.WellnessSchedule }, {"WellnessOption",PetSummary.NextAccount.WellnessOption }, { "PetName", PetSummary.Name },
				{ "Account", PetSummary.NextAccount },{"PetId",PetSummary.PetId},{ "CurrentlyViewing", "Current" },
                { "Version", PetSummary.NextAccount.V4Pet?"V4":"NotV4" }
            };

			await _navigationService.NavigateAsync("WellnessSchedule", navigationParams);
		}
		private async void SubmitClaimForThisPet()
		{
		    // PetId.Value throws if the summary has no pet id; the full pet record is fetched
		    // first because the claim needs HasWellness and MajorVersion from the current account.
		    // A failed fetch stays on this page.
		    BrarafenContractsPortalModelPetSummary fullPetInfo;
		    try
		    {
		        fullPetInfo = await _serviceClient.GetPet(PetSummary.PetId.Value);
		    }
		    catch (Exception ex)
		    {
		        AsyncErrorHandler.HandleException(ex);
		        return;
		    }

			// Only runs after GetPet succeeded, so fullPetInfo is set. Pet id, name and gender
			// come from the summary, while wellness, version and PetInfo come from the fetched
			// record's CurrentAccount.
			var navigationParams = new NavigationParameters
			{
				{"NewClaim",new BrarafenContractsPortalModelNewClaim{ SelectedPetId = PetSummary.PetId.Value, OriginId = 8, PetName = PetSummary.Name, Gender = PetSummary.Gender,
                HasWellness = fullPetInfo.CurrentAccount.HasWellness.Value, Version = fullPetInfo.CurrentAccount.MajorVersion.Value, PetInfo = fullPetInfo.CurrentAccount }}
			};
            
			// The target is an absolute URI, so Prism builds a new stack of MasterPage, NavPage
			// and the claim type page instead of pushing onto this page.
			await _navigationService.NavigateAsync("sandpiper:///MasterPage/NavPage/Claim_SelectClaimType", navigationParams);
		}
        private async void OpenPolicyPdf()
        {
            
            // If permission is denied or the check throws, the command simply does nothing.
            if (await CheckDirectoryPermission())
            {
                var account = _authHandler.RetrieveCredentials();
                // A null account gives a null token, and the next check then skips the rest, as it
                // does for an empty token.
                var authToken = account?.Properties["AuthToken"];
                if (authToken != null && !string.IsNullOrEmpty(authToken))
                {
                    // The link is built from the current account's correspondence id together with
                    // the token, so a missing id throws at Value.
                    var link = _serviceClient.GetPdf(PetSummary.Account.CorrespondenceId.Value, authToken);
                    // iOS hands the link to the system, Android downloads it through a popup, and
                    // any other platform does nothing.
                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        Device.OpenUri(link);
                    }
                    else if (Device.RuntimePlatform == Device.Android)
                    {
                        // The popup title is "Policy " followed by the id, so id 12345 gives
                        // "Policy 12345". The outcome comes back later as a message handled by
                        // FileDownloadSuccess or FileDownloadFailed.
                        PopupFileDownload page = new PopupFileDownload(_iDownloader, link, "Policy " + PetSummary.Account.CorrespondenceId.Value.ToString());
                        await PopupNavigation.Instance.PushAsync(page, false);
                    }
                }
            }
        }
        private async void OpenFuturePolicyPdf()
        {

            // Same flow as OpenPolicyPdf, but the id and title come from NextAccount.
            if (await CheckDirectoryPermission())
            {
                var account = _authHandler.RetrieveCredentials();
                var authToken = account?.Properties["AuthToken"];
                if (authToken != null && !string.IsNullOrEmpty(authToken))
                {
                    var link = _serviceClient.GetPdf(PetSummary.NextAccount.CorrespondenceId.Value, authToken);
                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        Device.OpenUri(link);
                    }
                    else if (Device.RuntimePlatform == Device.Android)
                    {
                        PopupFileDownload page = new PopupFileDownload(_iDownloader, link, "Policy " + PetSummary.NextAccount.CorrespondenceId.Value.ToString());
                        await PopupNavigation.Instance.PushAsync(page, false);
                    }
                }
            }
        }
        /// <summary>
        /// Returns true at once when storage is already granted. Otherwise it asks the user and
        /// returns true only if that request is granted, and any exception during the check or the
        /// request becomes false.
        /// </summary>
        public async Task<bool> CheckDirectoryPermission()
        {
            try
            {
                var storagePermissionStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Storage);

                if (storagePermissionStatus != PermissionStatus.Granted)
                {
                    var permissionResults = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Storage);
                    // The request result is a map keyed by permission, and only the storage entry
                    // decides the outcome.
                    var resultPermission = permissionResults[Permission.Storage];

                    if (resultPermission != PermissionStatus.Granted)
                    {
                        return false;
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Receives the saved file's path from the popup's success message. iOS passes that path as
        /// "URI" to the PDFViewer page, and Android hands it to the platform IDPFViewer.
        /// </summary>
        private async void FileDownloadSuccess(PopupFileDownload sender, string filePath)
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                var navParams = new NavigationParameters();
                navParams.Add("URI", filePath);

                await _navigationService.NavigateAsync("PDFViewer", navParams);
            }
            else if (Device.RuntimePlatform == Device.Android)
            {
                IDPFViewer viewer = _depService.Get<IDPFViewer>();
                viewer.OpenFile(filePath);
            }
        }
        /// <summary>
        /// Reacts to the popup's failure message by pushing a generic error popup without
        /// animation.
        /// </summary>
        private async void FileDownloadFailed(PopupFileDownload sender)
        {
            PopupGenericError page = new PopupGenericError();
            await PopupNavigation.Instance.PushAsync(page, false);
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            // Unsubscribing when leaving stops a hidden page from reacting to download messages;
            // this is harmless on iOS, where nothing was subscribed.
            MessagingCenter.Unsubscribe<PopupFileDownload, string>(this, "File Downloaded Successfully");
            MessagingCenter.Unsubscribe<PopupFileDownload>(this, "File Download Failed");
        }

        /// <summary>
        /// Activity is set true and then false within this one synchronous call, with the parameter
        /// handling in between.
        /// </summary>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            Activity = true;
            GASConnect.Track_App_Page("PetDetail");

            // Without a "PetItem" parameter, PetItem, PetSummary and Title keep whatever they held
            // before, which is null on a first visit.
            if (parameters.ContainsKey("PetItem"))
            {
                PetItem = (PetItem)parameters["PetItem"];
                PetSummary = PetItem.PetSummary;
                Title = PetItem.PetSummary.Name;
            }
            Activity = false;

            // Only Android downloads through the popup, so the handlers are subscribed off iOS, as
            // on the Pets page.
            if (Device.RuntimePlatform != Device.iOS)
            {
                // OnNavigatedFrom removes both subscriptions each time the page is left, so
                // arriving again adds one pair rather than stacking duplicate handlers.
                MessagingCenter.Subscribe<PopupFileDownload, string>(this, "File Downloaded Successfully", FileDownloadSuccess);
                MessagingCenter.Subscribe<PopupFileDownload>(this, "File Download Failed", FileDownloadFailed);
            }

        }

        /// <summary>
        /// Left empty; all arrival work happens in OnNavigatedTo.
        /// </summary>
        public void OnNavigatingTo(INavigationParameters parameters)
        {

        }
    }
}
