/*
 * Contract for a point with settable latitude and longitude plus a validity flag.
 */
namespace Util.M4A.Geodetic
{
    internal interface IGeodetic
    {
        double Lat { get; set; }
        double Long { get; set; }

        bool HasValidGeoCoordinates { get; }
    }
}
