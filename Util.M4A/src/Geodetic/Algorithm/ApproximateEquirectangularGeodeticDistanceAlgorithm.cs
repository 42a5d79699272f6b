/*
 * Computes an approximate distance between two locations by projecting them onto a flat plane. The
 * result is in the units of GeodeticConstants.EarthRadius.
 */
using System;
using Android.Locations;
using Util.M4A.Diagnostics;
using static System.Math;
using static Util.M4A.MathConverters.ValueConverter;

namespace Util.M4A.Geodetic.Algorithm
{
    internal sealed class ApproximateEquirectangularGeodeticDistanceAlgorithm : IGeodeticDistanceAlgorithm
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
            var lon1 = DegToRad(location1.Longitude);
            var lat2 = DegToRad(location2.Latitude);
            var lon2 = DegToRad(location2.Longitude);

            // The longitude difference is shrunk by the cosine of the mean latitude: two equator
            // points one degree apart give x = 0.01745 rad and y = 0, so z = 0.01745 ×
            // EarthRadius.
            var x = (lon2 - lon1) * Cos((lat1 + lat2) / 2);
            var y = (lat2 - lat1);
            var z = Sqrt((x * x) + (y * y)) * GeodeticConstants.EarthRadius;
            return z;
        }
    }
}
