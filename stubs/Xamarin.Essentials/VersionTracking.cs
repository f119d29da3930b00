// Stand-in for Xamarin.Essentials' VersionTracking: the running app's version, from its assembly.
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    public static class VersionTracking
    {
        public static string CurrentVersion => Application.Current?.GetType().Assembly.GetName().Version?.ToString();
    }
}
