/*
 * Changes the account used for direct deposit. The user can turn it off, keep the current checking
 * account, or enter a routing number, account number and name. CanSaveChanges gates the Save
 * command on those choices. SaveChanges first checks the characters in the name, then either asks
 * the service to remove the ACH account or sends an ACH details request to add one. Failures are
 * shown as alerts, posted to the main thread when the code runs elsewhere, and success navigates
 * back. The two enrollment flags are read from navigation parameters and do not affect saving.
 */
using System;
using AsyncAwaitBestPractices;
using AsyncAwaitBestPractices.MVVM;

using Microsoft.Rest;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Sandpiper.Analytics;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using Sandpiper.Services;
using Xamarin.Essentials;


namespace Sandpiper.ViewModels
{
    public class UpdateAchViewModel : BindableBase, INavigationAware, INavigatedAware
    {
        private readonly INavigationService _navigationService;
        private readonly IPortalServiceClient _serviceClient;
        private readonly IPageDialogService _dialogService;

        /// <summary>
        /// Navigates back through GoBack, which the save also calls on success.
        /// </summary>
        public DelegateCommand GoBackCommand => new DelegateCommand(GoBack);


        /// <summary>
        /// The getter builds a new command on each read. The observed properties make the view
        /// re-evaluate CanSaveChanges whenever any input or choice changes.
        /// </summary>
        public DelegateCommand SaveChangesCommand => new DelegateCommand(SaveChanges, CanSaveChanges)
            .ObservesProperty(() => AccountNumber)
            .ObservesProperty(() => RoutingNumber)
            .ObservesProperty(() => NameOnAccount)
            .ObservesProperty(() => UsingCurrentChecking)
            .ObservesProperty(() => TurnOffDirectDeposit);

        /// <summary>
        /// Turning off or reusing the current account needs no details, since they are discarded
        /// then. Otherwise Save needs a routing number, an account number longer than 4 characters,
        /// and a name with at least one space. For example, "Ann Lee" splits into 2 parts and
        /// passes; "Ann" gives 1 part and fails.
        /// </summary>
        private bool CanSaveChanges()
        {
            // A trailing space also passes: "Ann " splits into "Ann" and an empty part, 2 parts in
            // all.
            return TurnOffDirectDeposit || UsingCurrentChecking
                      || (!String.IsNullOrWhiteSpace(AccountNumber)
                      && !String.IsNullOrWhiteSpace(RoutingNumber)
                      && NameOnAccount != null
                      && NameOnAccount.Split(' ').Length > 1
                      && AccountNumber.Length > 4);
        }

        /// <summary>
        /// Busy flag for the remove or add request. It is cleared before navigating back or showing
        /// an alert.
        /// </summary>
        private bool _activity;
        public bool Activity
        {
            get => _activity;
            set => SetProperty(ref _activity, value);
        }

        private string _title;
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        private string _accountNumber;
        public string AccountNumber
        {
            get => _accountNumber;
            set => SetProperty(ref _accountNumber, value);
        }

        private string _routingNumber;
        public string RoutingNumber
        {
            get => _routingNumber;
            set => SetProperty(ref _routingNumber, value);
        }

        private string _nameOnAccount;
        public string NameOnAccount
        {
            get => _nameOnAccount;
            set => SetProperty(ref _nameOnAccount, value);
        }

        /// <summary>
        /// When true, the typed details are not required and are sent blank.
        /// </summary>
        private bool _usingCurrentChecking;
        public bool UsingCurrentChecking
        {
            get => _usingCurrentChecking;
            set => SetProperty(ref _usingCurrentChecking, value);
        }

        /// <summary>
        /// When true, Save needs no details, and SaveChanges removes the ACH account instead of
        /// adding one.
        /// </summary>
        private bool _turnOffDirectDeposit;
        public bool TurnOffDirectDeposit
        {
            get => _turnOffDirectDeposit;
            set => SetProperty(ref _turnOffDirectDeposit, value);
        }

        /// <summary>
        /// Stays false when the navigation parameter is absent.
        /// </summary>
        private bool _enrolledInClaimACH = false;

        public bool EnrolledInClaimACH
        {
            get => _enrolledInClaimACH;
            set => SetProperty(ref _enrolledInClaimACH, value);
        }

        private bool _enrolledInBillingACH = false;

        public bool EnrolledInBillingACH
        {
            get => _enrolledInBillingACH;
            set => SetProperty(ref _enrolledInBillingACH, value);
        }

        /// <summary>
        /// Stores the navigation, service and dialog dependencies used by the commands.
        /// </summary>
        public UpdateAchViewModel(INavigationService navigationService, IPortalServiceClient serviceClient, IPageDialogService dialogService)
        {
            _navigationService = navigationService;
            _serviceClient = serviceClient;
            _dialogService = dialogService;
        }

        /// <summary>
        /// SaveChanges calls this without awaiting, so the caller continues while the navigation is
        /// still running.
        /// </summary>
        private async void GoBack()
        {
            await _navigationService.GoBackAsync();
        }

        private async void SaveChanges()
        {
            bool invalidCharactersInName = false;
            // Allows only ASCII letters, digits, whitespace and commas across the whole string.
            // "Lee, Ann" matches, while "O'Neil" and "Ann-Marie" do not.
            System.Text.RegularExpressions.Regex rg = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z0-9\s,]*$");
            // A name left empty, as turning off or reusing the current account allows, passes.
            if (!rg.IsMatch(NameOnAccount ?? ""))
            {
                // Alerts are shown on the main thread. Off it, the alert is posted and not
                // awaited, so the code below runs at once.
                if (!MainThread.IsMainThread)
                {
                    MainThread.BeginInvokeOnMainThread(async () =>
                    {
                        await _dialogService.DisplayAlertAsync("Error", "Only english alpha numeric characters are allowed.", "OK");
                    });
                }
                else
                {
                    await _dialogService.DisplayAlertAsync("Error", "Only english alpha numeric characters are allowed.", "OK");
                }
                // An invalid name stops the save here, so no request is sent and Activity is never
                // set.
                invalidCharactersInName = true;
            }

            if (!invalidCharactersInName)
            {
                Activity = true;
                // Turning off takes precedence: when both TurnOffDirectDeposit and
                // UsingCurrentChecking are set, only the removal runs.
                if (TurnOffDirectDeposit)
                {
                    try
                    {
                        // The service client returns null when the removal was not confirmed,
                        // which is handled as the failure it is.
                        if (await _serviceClient.RemoveACHPaymentAccount() == null)
                        {
                            // Thrown so the catch below shows the same fixed message as for a
                            // service error.
                            throw new HttpOperationException(MessageRepository.UnableToTurnOffDirectDeposit);
                        }
                        Activity = false;
                        // The event is tracked only after a confirmed removal.
                        GASConnect.Track_App_Event(Sandpiper.Analytics.GAEventCategory.Claims, "Direct Deposit turned off");
                        // Not awaited, so SaveChanges ends while the page is navigating back.
                        GoBack();
                    }
                    catch (HttpOperationException)
                    {
                        // A service error and an unconfirmed removal both end here, and both show
                        // the fixed message instead of the response body.
                        Activity = false;
                        if (!MainThread.IsMainThread)
                        {
                            MainThread.BeginInvokeOnMainThread(async () =>
                            {
                                await _dialogService.DisplayAlertAsync("Error", MessageRepository.UnableToTurnOffDirectDeposit, "OK");
                            });
                        }
                        else
                        {
                            await _dialogService.DisplayAlertAsync("Error", MessageRepository.UnableToTurnOffDirectDeposit, "OK");
                        }
                    }
                }
                else
                {

                    // The request starts from the typed details, and the current-account choice
                    // below replaces them.
                    var request = new BrarafenContractsPortalModelACHDetails() { AccountNumber = this.AccountNumber, RoutingNumber = this.RoutingNumber, NameOnAccount = this.NameOnAccount };

                    if (UsingCurrentChecking)
                    {
                        // With the current account, the typed details are blanked, so the request
                        // carries only the flag and empty strings.
                        request.UseCurrentAchAccount = true;
                        request.AccountNumber = "";
                        request.RoutingNumber = "";
                        request.NameOnAccount = "";

                    }
                    else
                    {

                        request.UseCurrentAchAccount = false;

                    }
                    try
                    {
                        var response = await _serviceClient.AddACHPaymentAccount(request);
                        // Success is nullable, and .Value throws if the response omits it; the
                        // last catch below handles that. A failure is assumed to carry at least
                        // one ErrorMessage entry; only the first one is shown.
                        if (response.Success.Value)
                        {
                            Activity = false;

                            GoBack();
                        }
                        else
                        {
                            // A reply with Success false keeps the page open and shows the
                            // service's first message.
                            Activity = false;
                            if (!MainThread.IsMainThread)
                            {
                                MainThread.BeginInvokeOnMainThread(async () =>
                                {
                                    await _dialogService.DisplayAlertAsync("Error", response.ErrorMessage[0], "OK");
                                });
                            }
                            else
                            {
                                await _dialogService.DisplayAlertAsync("Error", response.ErrorMessage[0], "OK");
                            }
                        }
                    }
                    catch (HttpOperationException e)
                    {
                        // A service error shows the raw response body.
                        Activity = false;
                        if (!MainThread.IsMainThread)
                        {
                            MainThread.BeginInvokeOnMainThread(async () =>
                            {
                                await _dialogService.DisplayAlertAsync("Error", e.Response.Content, "OK");
                            });
                        }
                        else
                        {
                            await _dialogService.DisplayAlertAsync("Error", e.Response.Content, "OK");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any other exception clears Activity and goes to AsyncErrorHandler
                        // without showing an alert.
                        Activity = false;
                        AsyncErrorHandler.HandleException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Nothing happens when leaving the page.
        /// </summary>
        public void OnNavigatedFrom(INavigationParameters parameters)
        {

        }

        /// <summary>
        /// Reads two optional flags. A key that is present must hold a bool, because the casts
        /// throw otherwise.
        /// </summary>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            Title = "Update Direct Deposit".ToUpper();
            // Records a page view named UpdateDirectDeposit.
            GASConnect.Track_App_Page("UpdateDirectDeposit");

            if(parameters.ContainsKey("IsEnrolledInClaimACH"))
            {
                EnrolledInClaimACH = ((bool)parameters["IsEnrolledInClaimACH"]);
            }

            if(parameters.ContainsKey("IsBillingACH"))
            {
                EnrolledInBillingACH = (bool)parameters["IsBillingACH"];
            }

        }

        /// <summary>
        /// Nothing runs before the page is shown, because all setup happens in OnNavigatedTo.
        /// </summary>
        public void OnNavigatingTo(INavigationParameters parameters)
        {

        }
    }
}
