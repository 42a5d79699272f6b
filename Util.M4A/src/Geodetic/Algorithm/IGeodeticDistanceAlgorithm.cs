using Android.Locations;

namespace Util.M4A.Geodetic.Algorithm
{
    internal interface IGeodeticDistanceAlgorithm
    {
        /// <summary>
        /// Calculates the distance between location1 and location2 in Meters.
        /// </summary>
        double Compute(Location location1, Location location2);
    }
}
