using Xamarin.Forms;

namespace Sandpiper.Effects.Touch
{
    /// <summary>
    /// Reports the touches on a view through TouchAction; the platform sends them.
    /// </summary>
    public class TouchEffect : RoutingEffect
    {
        public event TouchActionEventHandler TouchAction;

        public TouchEffect() : base("Sandpiper.TouchEffect")
        {
        }

        public bool Capture { get; set; }

        public void OnTouchAction(Element element, TouchActionEventArgs args)
        {
            TouchAction?.Invoke(element, args);
        }
    }
}
