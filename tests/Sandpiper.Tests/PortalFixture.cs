// The phone under the client library in the tests: the phone stand-in's platform, and the app's own
// AuthHandler, which keeps the signed-in token in the device's account store.
using System;
using System.IO;
using Sandpiper.Host;
using Sandpiper.Service.CrossPlatform;
using Sandpiper.Services;
using Xamarin.Forms;

namespace Sandpiper.Tests
{
    public static class PortalFixture
    {
        public static IAuthHandler Credentials => DependencyService.Get<IAuthHandler>();

        /// <summary>
        /// Lets `new PortalServiceClient()` find its IAuthHandler, with no one signed in.
        /// </summary>
        public static void Setup()
        {
            Environment.SetEnvironmentVariable("SANDPIPER_DEVICE_DIR", Path.Combine(Path.GetTempPath(), "sandpiper-tests-" + Guid.NewGuid().ToString("N")));
            Device.PlatformServices = new HostPlatform(new UiThread(ex => throw ex), line => { });
            DependencyService.RegisterSingleton<IAuthHandler>(new AuthHandler());
        }
    }
}
