/*
 * Computes the great-circle distance between two locations with the haversine formula, scaled by
 * GeodeticConstants.EarthRadius. Degrees are converted to radians first.
 */
using System;
using Android.Locations;
using Util.M4A.Diagnostics;
using static System.Math;
using static Util.M4A.MathConverters.ValueConverter;

namespace Util.M4A.Geodetic.Algorithm
{
    internal sealed class HaversineGeodeticDistanceAlgorithm : IGeodeticDistanceAlgorithm
    {
        public double Compute(Location location1, Location location2)
        {
            if (location1 == null)
            {
                throw new ArgumentNullException(Member.GetName(() => location1));
            }
            if (location2 == null)
            {
                throw new ArgumentNullException(Member.GetName(() => location2));
            }

            var lat1 = DegToRad(location1.Latitude);
            var long1 = DegToRad(location1.Longitude);
            var lat2 = DegToRad(location2.Latitude);
            var long2 = DegToRad(location2.Longitude);
            var p = Sin((lat2 - lat1)/2);
            var q = Sin((long2 - long1)/2);
            var r = Cos(lat1);
            var s = Cos(lat2);
            var t = p*p + r*s*q*q;
            // Min clamps rounding that could push the root slightly above 1, which would make Asin
            // return NaN. Identical locations give t = 0 and a distance of 0.
            var u = 2*Asin(Min(1, Sqrt(t)));
            var value = GeodeticConstants.EarthRadius*u;
            return value;
        }
    }
}
