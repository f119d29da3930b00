using Xamarin.Forms;

namespace Sandpiper.Effects
{
    /// <summary>
    /// Underlines a label's text; the platform draws it.
    /// </summary>
    public class UnderlineEffect : RoutingEffect
    {
        public UnderlineEffect() : base("Sandpiper.UnderlineEffect")
        {
        }
    }
}
