using Xamarin.Forms;

namespace Sandpiper.Controls
{
    /// <summary>
    /// An Entry whose numeric keyboard gets a Done key on the phone, which raises Completed.
    /// </summary>
    public class DoneEntry : Entry
    {
    }
}
