using System;
using Sandpiper.Host;
using Xunit;

namespace Sandpiper.Tests
{
    /// <summary>
    /// A test on a new phone stand-in running the app; it fails when an exception escaped the app.
    /// </summary>
    public abstract class PhoneTest : IDisposable
    {
        protected PhoneTest(string platform = null)
        {
            Phone = new Phone(platform: platform);
        }

        protected Phone Phone { get; private set; }

        /// <summary>
        /// Quits the app and starts it again on the same phone (its accounts and settings kept);
        /// the portal starts afresh.
        /// </summary>
        protected void Restart()
        {
            Dispose();
            Phone = new Phone(Phone.DeviceFolder, Phone.Platform.RuntimePlatform);
        }

        protected string Screen => Phone.ScreenText;

        /// <summary>
        /// Signs in with a seeded account and closes the fingerprint notice that Home shows.
        /// </summary>
        protected void SignIn(string email = "jane.doe@example.com", string password = "Sandpiper1!")
        {
            Run("type Email " + email, "type Password " + password, "tap Log In");
            if (Screen.Contains("-- popup PopupFingerprintIsAvailablePage --"))
            {
                Run("tap Close");
            }
            Assert.StartsWith("== WELCOME ==", Screen);
        }

        protected void Run(params string[] lines)
        {
            foreach (string line in lines)
            {
                Phone.Run(line);
            }
        }

        public void Dispose()
        {
            Phone.Dispose();
            Assert.Empty(Phone.Crashes);
        }
    }
}
