// Stand-in for Android's API (Android.Locations.Location, GeomagneticField): a fix whose
// DistanceTo/BearingTo are solved on the WGS84 ellipsoid (Vincenty's inverse formula), and a
// declination from a tilted-dipole field.
using System;

namespace Android.Locations
{
    public partial class Location : Java.Lang.Object
    {
        /// <summary>
        /// The provider name is dropped here, whereas Android keeps it as the fix's provider.
        /// </summary>
        public Location(string provider) { }

        public Location(Location l)
        {
            Latitude = l.Latitude;
            Longitude = l.Longitude;
            Altitude = l.Altitude;
            Accuracy = l.Accuracy;
            Time = l.Time;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }
        public float Accuracy { get; set; }
        public long Time { get; set; }

        public float DistanceTo(Location dest) => (float)Inverse(this, dest, out _);

        public float BearingTo(Location dest)
        {
            Inverse(this, dest, out var bearing);
            return (float)bearing;
        }

        // Vincenty (1975): geodesic length in metres and initial bearing in degrees (-180..180).
        private static double Inverse(Location from, Location to, out double bearing)
        {
            const double a = 6378137.0, f = 1 / 298.257223563, b = a * (1 - f);
            double rad = Math.PI / 180;
            double L = (to.Longitude - from.Longitude) * rad;
            double u1 = Math.Atan((1 - f) * Math.Tan(from.Latitude * rad)), u2 = Math.Atan((1 - f) * Math.Tan(to.Latitude * rad));
            double sinU1 = Math.Sin(u1), cosU1 = Math.Cos(u1), sinU2 = Math.Sin(u2), cosU2 = Math.Cos(u2);
            double lambda = L, sinL, cosL, sinS, cosS, sigma, cos2A, cos2Sm, prev;
            // Up to 200 iterations run here, whereas Android's Location stops after 20.
            int i = 0;
            do
            {
                sinL = Math.Sin(lambda);
                cosL = Math.Cos(lambda);
                sinS = Math.Sqrt(Math.Pow(cosU2 * sinL, 2) + Math.Pow(cosU1 * sinU2 - sinU1 * cosU2 * cosL, 2));
                if (sinS == 0)
                {
                    bearing = 0;
                    return 0;
                }
                cosS = sinU1 * sinU2 + cosU1 * cosU2 * cosL;
                sigma = Math.Atan2(sinS, cosS);
                double sinA = cosU1 * cosU2 * sinL / sinS;
                cos2A = 1 - sinA * sinA;
                cos2Sm = cos2A == 0 ? 0 : cosS - 2 * sinU1 * sinU2 / cos2A;
                double c = f / 16 * cos2A * (4 + f * (4 - 3 * cos2A));
                prev = lambda;
                lambda = L + (1 - c) * f * sinA * (sigma + c * sinS * (cos2Sm + c * cosS * (-1 + 2 * cos2Sm * cos2Sm)));
            }
            while (Math.Abs(lambda - prev) > 1e-12 && ++i < 200);
            double uSq = cos2A * (a * a - b * b) / (b * b);
            double A = 1 + uSq / 16384 * (4096 + uSq * (-768 + uSq * (320 - 175 * uSq)));
            double B = uSq / 1024 * (256 + uSq * (-128 + uSq * (74 - 47 * uSq)));
            double dSigma = B * sinS * (cos2Sm + B / 4 * (cosS * (-1 + 2 * cos2Sm * cos2Sm)
                - B / 6 * cos2Sm * (-3 + 4 * sinS * sinS) * (-3 + 4 * cos2Sm * cos2Sm)));
            bearing = Math.Atan2(cosU2 * sinL, cosU1 * sinU2 - sinU1 * cosU2 * cosL) / rad;
            return b * A * (sigma - dSigma);
        }
    }

    public partial class GeomagneticField : Java.Lang.Object
    {
        // Geomagnetic north pole of the dipole (IGRF 2020), degrees.
        private const double PoleLat = 80.65, PoleLon = -72.68;

        /// <summary>
        /// Altitude and time are ignored and the field is a fixed dipole, whereas Android evaluates
        /// the World Magnetic Model for the given place, height and date.
        /// </summary>
        public GeomagneticField(float gdLatitudeDeg, float gdLongitudeDeg, float altitudeMeters, long timeMillis)
        {
            // A dipole's horizontal field lies along the great circle towards its pole, so the
            // declination is the initial bearing from the point to that pole.
            double rad = Math.PI / 180, lat = gdLatitudeDeg * rad, pLat = PoleLat * rad, dLon = (PoleLon - gdLongitudeDeg) * rad;
            Declination = (float)(Math.Atan2(Math.Sin(dLon) * Math.Cos(pLat),
                Math.Cos(lat) * Math.Sin(pLat) - Math.Sin(lat) * Math.Cos(pLat) * Math.Cos(dLon)) / rad);
        }

        public float Declination { get; }
    }
}
