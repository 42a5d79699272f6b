using Android.Locations;
using Util.M4A.Geodetic;

namespace Cysalix.Data.Extensions {
    internal static class GeodeticExtensions {
        /// <summary>
        /// A GPS location at the coordinates, e.g. of a rescue point or an input.
        /// </summary>
        public static Location GetGpsLocation( this IGeodetic geodetic ) {
            return new Location( LocationManager.GpsProvider ) { Latitude = geodetic.Lat, Longitude = geodetic.Long };
        }
    }
}
