// Stand-in for Xamarin.Essentials' Geolocation, Geocoding, Location and Placemark: the phone's last
// known position and its postal code, as the phone (the host's `location <lat> <lon> <zip>`) sets
// them in Geolocation.LastKnownLocation and Geocoding.PostalCode. Until then there is no position.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class Location
    {
        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }

    public class Placemark
    {
        public string PostalCode { get; set; }
    }

    public static class Geolocation
    {
        public static Location LastKnownLocation { get; set; }

        public static Task<Location> GetLastKnownLocationAsync()
        {
            return Task.FromResult(LastKnownLocation);
        }
    }

    public static class Geocoding
    {
        public static string PostalCode { get; set; }

        // Every location is in the phone's postal code; with none set there is no placemark.
        public static Task<IEnumerable<Placemark>> GetPlacemarksAsync(Location location)
        {
            IEnumerable<Placemark> placemarks = PostalCode == null
                ? new Placemark[0]
                : new[] { new Placemark { PostalCode = PostalCode } };
            return Task.FromResult(placemarks);
        }
    }
}
