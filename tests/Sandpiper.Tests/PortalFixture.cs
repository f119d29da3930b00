// Stands in for the phone under the client library in the tests: Xamarin.Forms' platform services
// (DependencyService only needs GetAssemblies) and an IAuthHandler that keeps the signed-in token
// in memory, as the app's own handler keeps it in the device's account store.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Sandpiper.Service.CrossPlatform;
using Xamarin.Auth;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Sandpiper.Tests
{
    public static class PortalFixture
    {
        public static readonly MemoryAuthHandler Credentials = new MemoryAuthHandler();

        /// <summary>
        /// Lets `new PortalServiceClient()` find its IAuthHandler, with no one signed in.
        /// </summary>
        public static void Setup()
        {
            Device.PlatformServices = new PlatformServices();
            DependencyService.RegisterSingleton<IAuthHandler>(Credentials);
            Credentials.DeleteCredentials();
        }

        public class MemoryAuthHandler : IAuthHandler
        {
            private Account _account;

            public void SaveCredentials(string email, string authToken) => _account = new Account(email, new Dictionary<string, string> { { "AuthToken", authToken } });

            public void SaveCredentialsForFingerprint(string email, string authToken, string password) => _account = new Account(email, new Dictionary<string, string> { { "AuthToken", authToken }, { "Password", password } });

            public Account RetrieveCredentials() => _account;

            public void DeleteCredentials() => _account = null;
        }

        private class PlatformServices : IPlatformServices
        {
            public Assembly[] GetAssemblies() => new[] { typeof(PortalFixture).Assembly };

            public bool IsInvokeRequired => false;
            public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
            public string RuntimePlatform => Device.iOS;
            public void BeginInvokeOnMainThread(Action action) => action();
            public Ticker CreateTicker() => throw new NotSupportedException();
            public string GetHash(string input) => input;
            public string GetMD5Hash(string input) => input;
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
            public Color GetNamedColor(string name) => Color.Default;
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
            public void OpenUriAction(Uri uri) { }
            public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
            public void QuitApplication() { }
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();
        }
    }
}
