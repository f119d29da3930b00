/*
 * View model for one claim's detail. It shows the claim summary passed in through navigation and
 * exposes fixed status banners as formatted text. A command opens an EOB PDF: its can-execute
 * check reads stored credentials and caches AuthToken, and the execute step then builds the PDF
 * URI with that token. The auth handler comes from the Prism dependency service at construction.
 */
using System;
using System.Net.Http;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Sandpiper.Service;
using Sandpiper.Service.CrossPlatform;
using Sandpiper.Service.Models;
using Xamarin.Auth;
using Xamarin.Forms;
using Sandpiper.Analytics;

namespace Sandpiper.ViewModels
{
    public class ClaimStatusDetailViewModel :BindableBase, INavigationAware
    {
        private readonly IPortalServiceClient _serviceClient;
        private readonly INavigationService _navigationService;
        private readonly IAuthHandler _authHandler;

        private BrarafenContractsPortalModelClaimSummary _claim;
        private string _title;
        private bool _activity;
        private string _authToken;
        
        public BrarafenContractsPortalModelClaimSummary Claim
        {
            get { return _claim; }
            set
            {
                SetProperty(ref _claim, value);
                // SetProperty notifies only when the reference changes. This explicit call raises
                // "Claim" again, so bindings also refresh when the same instance is assigned.
                RaisePropertyChanged("Claim");
            }
        }

        public string Title { 
			get { return _title; } 
			set { SetProperty(ref _title, value); }
		}

        public bool Activity
        {
            get { return _activity; }
            set { SetProperty(ref _activity, value); }
        }

        public string AuthToken
        {
            get { return _authToken; }
            set { SetProperty(ref _authToken, value); }
        }

        /// <summary>
        /// Each read builds a new FormattedString: a bold status label followed by plain text, both
        /// at size 12.
        /// </summary>
        public FormattedString ProcessingMessage
        {
            get
            {
                var fmSpan = new FormattedString();
                fmSpan.Spans.Add(new Span { Text = "PROCESSING: ", FontAttributes = FontAttributes.Bold, FontSize = 12 });
                fmSpan.Spans.Add(new Span { Text = "YOUR CLAIM IS CURRENTLY BEING PROCESSED.", FontSize = 12 });
                return fmSpan;
            }
        }

        public FormattedString DuplicateMessage
        {
            get {
                var fmSpan = new FormattedString();
                fmSpan.Spans.Add(new Span { Text = "DUPLICATE: ", FontAttributes = FontAttributes.Bold, FontSize = 12 });
                fmSpan.Spans.Add(new Span { Text = "YOUR CLAIM IS A DUPLICATE ON A PREVIOUSLY FILED ONE.", FontSize = 12 });
                return fmSpan;
            }
        }

        public FormattedString SuspendedMessage
        {
            get
            {
                var fmSpan = new FormattedString();
                fmSpan.Spans.Add(new Span { Text = "SUSPENDED: ", FontAttributes = FontAttributes.Bold, FontSize = 12 });
				fmSpan.Spans.Add(new Span { Text = "THIS CLAIM HAS BEEN SUSPENDED.", FontSize = 12 });
                return fmSpan;
            }
        }

        public FormattedString NeedMoreInfoMessage
        {
            get {
                var fmSpan = new FormattedString();
                // The label span here has no FontSize, so it uses the default size, unlike the
                // other banners.
                fmSpan.Spans.Add(new Span { Text = "MORE INFO NEEDED: ", FontAttributes = FontAttributes.Bold });
                fmSpan.Spans.Add(new Span { Text = "MORE INFO IS NEEDED ON THIS CLAIM.", FontSize = 12 });
                return fmSpan;
            }
        }

        /// <summary>
        /// The command is recreated on every read, with CanOpenEOB as its can-execute check.
        /// </summary>
        public DelegateCommand<int?> OpenEOBCommand =>new DelegateCommand<int?>(OpenEOB, CanOpenEOB);


		public ClaimStatusDetailViewModel(INavigationService navigationService, IPortalServiceClient serviceClient, Prism.Services.IDependencyService depService)
		{
			_navigationService = navigationService;
			_serviceClient = serviceClient;

            _authHandler = depService.Get<IAuthHandler>();
		}

        private void OpenEOB(int? correspondenceId)
        {
            // Relies on CanOpenEOB having returned true: that check excludes a null id and is the
            // only place AuthToken is assigned.
            var uri = _serviceClient.GetPdf(correspondenceId.Value, AuthToken);
            Device.OpenUri(uri);
        }

        private bool CanOpenEOB(int? correspondenceId)
        {
            // Returns true only when credentials exist, their AuthToken is non-empty and an id is
            // given. With credentials present, it stores the token in AuthToken as a side effect.
            var account = _authHandler.RetrieveCredentials();
            if (account != null)
            {
                AuthToken = account.Properties["AuthToken"];
                if (!string.IsNullOrEmpty(AuthToken))
                {
                    if (correspondenceId != null)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

		public void OnNavigatedFrom(INavigationParameters parameters) 
		{
			
		}

		public void OnNavigatedTo(INavigationParameters parameters)
		{
			Title = "CLAIM DETAIL";
			GASConnect.Track_App_Page("ClaimDetail");
            // Activity is set and cleared synchronously around the assignment, so the view sees it
            // busy only briefly.
            Activity = true;
			if (parameters.ContainsKey("ClaimSummary"))
			{
				Claim = (BrarafenContractsPortalModelClaimSummary)parameters["ClaimSummary"];
			}
            Activity = false;
		}

		public void OnNavigatingTo(INavigationParameters parameters)
		{
			
		}
	}
}
