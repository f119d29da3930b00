using Xamarin.Forms;

namespace Sandpiper.Controls
{
    /// <summary>
    /// A ListView placed inside a ScrollView; the platform lets it scroll on its own.
    /// </summary>
    public class NestedListView : ListView
    {
    }
}
