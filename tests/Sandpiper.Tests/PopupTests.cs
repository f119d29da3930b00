/*
 * Checks the popups the app raises by itself, seen as "-- popup Name --" lines in the screen text
 * and on PopupNavigation.Instance's stack. Connection tests toggle the network with commands.
 * Crash tests write last-crash.txt into the device folder and call Restart so the next start finds
 * it, then read the JSON the app writes to crash-reports.txt. The last test swaps the static
 * PopupNavigation.Instance by reflection for RefusingPopups and puts the original back in a
 * finally, because every test shares it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Sandpiper.Views.Popups;
using Xunit;

namespace Sandpiper.Tests
{
    /// <summary>
    /// The popups the app puts up by itself: lost connection, crash report, app error.
    /// </summary>
    public class PopupTests : PhoneTest
    {
        private const string ConnectionLost = "-- popup PopupNetworkConnectionLost --";

        /// <summary>
        /// Reads the whole report file on each use; File.ReadAllText throws if no report has been
        /// written yet.
        /// </summary>
        private string Reports => File.ReadAllText(Path.Combine(Phone.DeviceFolder, "crash-reports.txt"));

        [Fact]
        public void A_lost_connection_shows_one_notice_that_closes_when_it_comes_back()
        {
            // Losing the connection twice in a row must still leave a single popup on the stack.
            Run("network off", "network off");
            Assert.Single(PopupNavigation.Instance.PopupStack);
            Assert.Contains(ConnectionLost, Screen);
            Run("network on");
            Assert.DoesNotContain(ConnectionLost, Screen);
        }

        [Fact]
        public void An_acknowledged_notice_shows_again_at_the_next_loss()
        {
            Run("network off", "tap OK");
            Assert.DoesNotContain(ConnectionLost, Screen);
            Run("network off");
            Assert.Contains(ConnectionLost, Screen);
        }

        [Fact]
        public void An_acknowledged_notice_closes_no_other_popup_when_the_connection_comes_back()
        {
            // After an acknowledged notice and a return of the connection, the forgot-password
            // popup opens. A second loss and return must then close only the new notice and leave
            // that popup open.
            Run("network off", "tap OK", "network on", "tap Forgot Password?", "network off", "network on");
            Assert.DoesNotContain(ConnectionLost, Screen);
            Assert.Contains("-- popup PopupForgotPasswordPage --", Screen);
        }

        [Fact]
        public void After_a_crash_the_next_start_asks_and_sends_the_report_with_the_user_s_words()
        {
            // Writes the crash record that the app looks for when it starts; Restart then starts
            // it on the same device folder.
            File.WriteAllText(Path.Combine(Phone.DeviceFolder, "last-crash.txt"), "System.NullReferenceException: in the last run");
            Restart();
            Assert.Contains("-- popup PopupAppCrashDetails --", Screen);
            Run("type What happened? Tapped Home while offline", "tap Send");
            Assert.DoesNotContain("-- popup", Screen);
            // The report is JSON with Kind "crash" and the exception text taken from the file.
            Assert.Contains("\"Kind\":\"crash\",\"Exception\":\"System.NullReferenceException: in the last run\"", Reports);
            Assert.Contains("\"Text\":\"Tapped Home while offline\"", Reports);
        }

        [Fact]
        public void A_declined_crash_report_is_not_sent_and_the_start_after_does_not_ask()
        {
            File.WriteAllText(Path.Combine(Phone.DeviceFolder, "last-crash.txt"), "System.InvalidOperationException");
            Restart();
            Run("tap Don't Send");
            // Declining writes no report at all, so the file must not exist.
            Assert.False(File.Exists(Path.Combine(Phone.DeviceFolder, "crash-reports.txt")));
            // A further start must not ask again about the declined record.
            Restart();
            Assert.DoesNotContain("-- popup", Screen);
        }

        [Fact]
        public void A_later_unhandled_exception_shows_the_crash_popup()
        {
            // Calls the app's handler directly on the UI thread with IsTerminating set to false,
            // so the popup follows while the app keeps running.
            Phone.Ui.Invoke(() => Phone.App.GlobalExceptionHandler(null, new UnhandledExceptionEventArgs(new InvalidOperationException(), false)));
            Phone.Settle();
            Assert.Contains("-- popup PopupAppCrashDetails --", Screen);
        }

        [Fact]
        public void When_the_forgot_password_popup_cannot_open_the_error_popup_reports_it()
        {
            // Instance is a static property, so SetValue and GetValue take null as the target.
            var instance = typeof(PopupNavigation).GetProperty(nameof(PopupNavigation.Instance));
            var popups = PopupNavigation.Instance;
            instance.SetValue(null, new RefusingPopups(popups));
            try
            {
                Run("tap Forgot Password?");
                Assert.Contains("-- popup PopupAppError --", Screen);
                Assert.Contains("\"Kind\":\"error\",\"Exception\":\"System.InvalidOperationException: The popup cannot open.", Reports);
                Run("tap Send");
                Assert.DoesNotContain("-- popup", Screen);
            }
            finally
            {
                instance.SetValue(null, popups);
            }
        }

        /// <summary>
        /// Popups that refuse to open the forgot-password popup.
        /// </summary>
        private class RefusingPopups : IPopupNavigation
        {
            private readonly IPopupNavigation _popups;

            public RefusingPopups(IPopupNavigation popups) => _popups = popups;

            public IReadOnlyList<PopupPage> PopupStack => _popups.PopupStack;

            /// <summary>
            /// The throw expression runs before any Task exists, so PushAsync throws at the call
            /// itself instead of returning a faulted task; every other page goes on to the real
            /// popups.
            /// </summary>
            public Task PushAsync(PopupPage page, bool animate = true) => page is PopupForgotPasswordPage
                ? throw new InvalidOperationException("The popup cannot open.")
                : _popups.PushAsync(page, animate);

            public Task PopAsync(bool animate = true) => _popups.PopAsync(animate);
        }
    }
}
