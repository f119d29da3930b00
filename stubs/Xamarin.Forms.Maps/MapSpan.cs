// Stand-in for Xamarin.Forms.Maps' MapSpan and Distance: a region of the map, as a centre and a radius.
namespace Xamarin.Forms.Maps
{
    public struct Distance
    {
        private Distance(double miles)
        {
            Miles = miles;
        }

        public double Miles { get; }

        public static Distance FromMiles(double miles)
        {
            return new Distance(miles);
        }
    }

    public sealed class MapSpan
    {
        private MapSpan(Position center, Distance radius)
        {
            Center = center;
            Radius = radius;
        }

        public Position Center { get; }

        public Distance Radius { get; }

        public static MapSpan FromCenterAndRadius(Position center, Distance radius)
        {
            return new MapSpan(center, radius);
        }
    }
}
