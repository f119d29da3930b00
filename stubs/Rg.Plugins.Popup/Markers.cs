// Stand-in for the Rg.Plugins.Popup namespaces Rg.Plugins.Popup.Extensions and Rg.Plugins.Popup.Events:
// the app imports them but uses nothing from them, so each holds only this marker type to exist at all.
namespace Rg.Plugins.Popup.Extensions
{
    public static class ExtensionsMarker
    {
    }
}

namespace Rg.Plugins.Popup.Events
{
    public static class EventsMarker
    {
    }
}
