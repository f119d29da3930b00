// Stand-in for the Prism namespaces Prism.Common and Prism.AppModel: the app imports them but uses
// nothing from them, so each holds only this marker type to exist at all.
namespace Prism.Common
{
    public static class CommonMarker
    {
    }
}

namespace Prism.AppModel
{
    public static class AppModelMarker
    {
    }
}
