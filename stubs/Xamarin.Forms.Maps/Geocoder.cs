// Stand-in for Xamarin.Forms.Maps' Geocoder: there is no geocoding service here, so no address has
// a position.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms.Maps
{
    public class Geocoder
    {
        public Task<IEnumerable<Position>> GetPositionsForAddressAsync(string address)
        {
            return Task.FromResult(Enumerable.Empty<Position>());
        }
    }
}
