// Stand-in for Xamarin.Forms.Maps' Map: a view that keeps its pins and the region it shows; nothing
// is drawn.
using System.Collections.Generic;

namespace Xamarin.Forms.Maps
{
    public enum MapType
    {
        Street
    }

    public class Map : View
    {
        public Map(MapSpan region)
        {
            VisibleRegion = region;
        }

        public MapType MapType { get; set; }

        public IList<Pin> Pins { get; } = new List<Pin>();

        public MapSpan VisibleRegion { get; private set; }

        public void MoveToRegion(MapSpan mapSpan)
        {
            VisibleRegion = mapSpan;
        }
    }
}
