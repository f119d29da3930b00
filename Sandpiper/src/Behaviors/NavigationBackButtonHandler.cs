/*
 * Static helpers that leave the current flow through Prism navigation: one jumps to the home page,
 * and the other asks the user to confirm logging off before going to the main page and reports
 * whether they did.
 */
using Prism.Navigation;
using Prism.Services;
using Sandpiper.Services;
using System;
using System.Threading.Tasks;

namespace Sandpiper.Behaviors
{
    public static class NavigationBackButtonHandler
    {
        public static async void ReturnToHomepage(INavigationService navigationService)
        {
            await navigationService.NavigateAsync("sandpiper:///MasterPage/NavPage/Home");
        }

        public static async Task<bool> LogOut(INavigationService navigationService, IPageDialogService dialogService)
        {
            try
            {
                bool result = await dialogService.DisplayAlertAsync("Logging Off", "You are about to log off.", "Log off", "cancel");

                if (result)
                {
                    await navigationService.NavigateAsync("sandpiper:///NavPage/MainPage");

                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Errors are passed to the app's async handler and then rethrown, so the caller
                // still sees them.
                AsyncErrorHandler.HandleException(ex);
                throw;
            }
        }
    }
}
