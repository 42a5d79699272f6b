/*
 * Converts angles between degrees and radians, and lengths between centimetres and metres, using
 * precomputed factors.
 */
using System;

namespace Util.M4A.MathConverters
{
    internal static class ValueConverter
    {
        private const double PI_BY_180 = Math.PI/180d;
        private const double _180_BY_PI = 180d/Math.PI;

        public static double DegToRad(double value)
        {
            // For example, 180 degrees × π/180 gives π.
            return PI_BY_180*value;
        }

        public static float DegToRad(float value)
        {
            // The float overloads compute in double and narrow the result.
            return (float) DegToRad((double) value);
        }

        public static double RadToDeg(double value)
        {
            return _180_BY_PI*value;
        }

        public static float RadToDeg(float value)
        {
            return (float) RadToDeg((double) value);
        }

        public static double CentimeterToMeter(double value)
        {
            return value/100d;
        }

        public static double MeterToCentimeter(double value)
        {
            return value*100d;
        }
    }
}
