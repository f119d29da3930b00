// Stand-in for App Center's core namespace: App.xaml.cs imports Microsoft.AppCenter and uses
// nothing from it, so it only has to exist.
namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
    }
}
