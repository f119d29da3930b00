/*
 * Prism application that registers the services and navigable pages, loads the style dictionary,
 * opens the first page, and offers a crash-details popup. At start it shows that popup if App
 * Center reports a crash in the last session, and afterwards for any unhandled exception. Both
 * paths build the popup from the same two container-resolved services and send any failure of
 * their own to Crashes.TrackError.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using Prism.Ioc;
using Prism;
using Sandpiper.Helpers;
using Sandpiper.Services;
using Prism.Navigation;
using Prism.Unity;
using Sandpiper.ViewModels;
using Sandpiper.Views;
using Sandpiper.Views.Popups;
using Sandpiper.Views.SubmitClaim;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Sandpiper.Service;
using Sandpiper.Service.CrossPlatform;
using Prism.Services;
using Rg.Plugins.Popup.Services;
using Microsoft.AppCenter;

namespace Sandpiper
{
    public partial class App : PrismApplication
    {

        /// <summary>
        /// Resolved in OnInitialized, so the singleton registered in RegisterTypes is created at
        /// startup.
        /// </summary>
        private NetworkService _networkService;

        /// <summary>
        /// Static, so one value is shared by every caller for the life of the process.
        /// </summary>
        public static string AuthToken { get; set; }

        public App(IPlatformInitializer initializer = null) : base(initializer)
        {
        }

        private void TaskSchedulerOnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            var ex = e.Exception;
            e.SetObserved();
        }

        protected override void OnStart()
        {
            // Returning true tells App Center to hold crash reports back until the user's choice
            // is passed to it.
            Crashes.ShouldAwaitUserConfirmation = () =>
            {
                return true;
            };
        }

        protected override void OnSleep()
        {

        }

        protected override void OnResume()
        {

        }

        protected override void OnInitialized()
        {
            // The style dictionary is loaded after the XAML resources and before navigation
            // starts, so pages built by NavigateAsync can find its styles.
            InitializeComponent();
            GetResourceDictonary();
            // MainPage is wrapped in a NavigationPage so it gets a navigation stack; the call is
            // not awaited, so startup goes on while navigation runs.
            NavigationService.NavigateAsync("NavigationPage/MainPage");
            _networkService = Container.Resolve<NetworkService>();
            if (Crashes.HasCrashedInLastSessionAsync().Result)
            {
                AskForCrashDetails();
            }
            // Registered after the startup prompt, so later unhandled exceptions also show the
            // crash-details popup; when one ends the app, the next start asks instead.
            AppDomain.CurrentDomain.UnhandledException += GlobalExceptionHandler;

        }

        /// <summary>
        /// Registers every page under the name the app navigates by, and the services the view
        /// models are given.
        /// </summary>
        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Goes into Xamarin.Forms' DependencyService rather than the Prism container used by
            // the lines below.
            DependencyService.Register<IAuthHandler, AuthHandler>();
            // Singletons give every view model the same client and network service for the app's
            // lifetime.
            containerRegistry.RegisterSingleton<IPortalServiceClient, PortalServiceClient>();
            containerRegistry.RegisterSingleton<NetworkService, NetworkService>();
            // Plain Register gives a new instance on each resolve.
            containerRegistry.Register<StoreReviewService, StoreReviewService>();

            // Without a name argument each page is registered under its class name, such as the
            // "MainPage" used in OnInitialized.
            containerRegistry.RegisterForNavigation<NavigationPage>();
            containerRegistry.RegisterForNavigation<MainPage>();
            containerRegistry.RegisterForNavigation<MasterPage>();
            containerRegistry.RegisterForNavigation<NavPage>();
            containerRegistry.RegisterForNavigation<Register>();
            containerRegistry.RegisterForNavigation<Home>();
            containerRegistry.RegisterForNavigation<ClaimStatus>();
            containerRegistry.RegisterForNavigation<ClaimStatusDetail>();
            containerRegistry.RegisterForNavigation<Claim_SelectPet>();
            containerRegistry.RegisterForNavigation<Claim_SelectClaimType>();
            containerRegistry.RegisterForNavigation<Claim_DateAndVet>();
            containerRegistry.RegisterForNavigation<Claim_ClaimInfo>();
            containerRegistry.RegisterForNavigation<Claim_Upload>();
            containerRegistry.RegisterForNavigation<CameraPage>();
            // This page is paired with its view model explicitly instead of by naming convention.
            containerRegistry.RegisterForNavigation<Claim_ClaimSubmitSummary, Claim_ClaimSubmitSummaryViewModel>();
            containerRegistry.RegisterForNavigation<Pets>();
            containerRegistry.RegisterForNavigation<PetsDetail>();
            containerRegistry.RegisterForNavigation<CCEDetail>();
            containerRegistry.RegisterForNavigation<WellnessSchedule>();
            containerRegistry.RegisterForNavigation<PDFViewer>();
            containerRegistry.RegisterForNavigation<Views.Billing>();
            containerRegistry.RegisterForNavigation<PayMyBill>();
            containerRegistry.RegisterForNavigation<ConfirmPayment>();
            containerRegistry.RegisterForNavigation<PastInvoices>();
            containerRegistry.RegisterForNavigation<UpdateBilling>();
            // Registered under a custom name, so navigation must use "CreditCardScanner", not the
            // class name; the same applies to "Vet" below.
            containerRegistry.RegisterForNavigation<CreditCardEntryPage>("CreditCardScanner");
            containerRegistry.RegisterForNavigation<UpdateAch>();
            containerRegistry.RegisterForNavigation<Account>();
            containerRegistry.RegisterForNavigation<UpdateAccount>();
            containerRegistry.RegisterForNavigation<VetFinder>("Vet");
            containerRegistry.RegisterForNavigation<VetResults>();
            containerRegistry.RegisterForNavigation<VetDetail>();
            containerRegistry.RegisterForNavigation<ContactUs>();
            containerRegistry.RegisterForNavigation<FAQ>();
            containerRegistry.RegisterForNavigation<GeneralQuestions>();
            containerRegistry.RegisterForNavigation<Views.WhiskerDocs>();
            containerRegistry.RegisterForNavigation<CoverageChange>();
            containerRegistry.RegisterForNavigation<Poison>();
            containerRegistry.RegisterForNavigation<AddAPet>();
            containerRegistry.RegisterForNavigation<Views.Settings>();
        }

        private void GetResourceDictonary()
        {
            // Replaces the whole application dictionary, including anything InitializeComponent
            // loaded from App.xaml.
            Resources = new APHIStyle();
        }

        /// <summary>
        /// async void, so every exception must be caught inside; a failure to show the popup is
        /// reported to App Center instead of ending the app.
        /// </summary>
        public async void AskForCrashDetails()
        {
            var serviceClient = Container.Resolve<IPortalServiceClient>();
            var dialogService = Container.Resolve<IPageDialogService>();
            try
            {
                PopupAppCrashDetails page = new PopupAppCrashDetails(serviceClient, dialogService);
                // Pushed without animation.
                await PopupNavigation.Instance.PushAsync(page, false);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

        }

        /// <summary>
        /// Shows the same popup as AskForCrashDetails, and reports its own failures the same way.
        /// The exception may be raised on any thread, so the popup is shown on the main thread.
        /// </summary>
        public void GlobalExceptionHandler(object sender, UnhandledExceptionEventArgs args)
        {
            // Services are resolved on the raising thread; only the popup work is moved to the
            // main thread.
            var serviceClient = Container.Resolve<IPortalServiceClient>();
            var dialogService = Container.Resolve<IPageDialogService>();
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    PopupAppCrashDetails page = new PopupAppCrashDetails(serviceClient, dialogService);
                    await PopupNavigation.Instance.PushAsync(page, false);
                }
                catch (Exception ex)
                {
                    Crashes.TrackError(ex);
                }
            });
        }
    }
}
