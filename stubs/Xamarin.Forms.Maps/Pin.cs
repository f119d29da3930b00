// Stand-in for Xamarin.Forms.Maps' Pin: a marked place on a Map; the phone taps it with SendClicked.
using System;

namespace Xamarin.Forms.Maps
{
    public enum PinType
    {
        Place
    }

    public class Pin : Element
    {
        public event EventHandler Clicked;

        public PinType Type { get; set; }

        public string Address { get; set; }

        public string Label { get; set; }

        public Position Position { get; set; }

        public void SendClicked()
        {
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
