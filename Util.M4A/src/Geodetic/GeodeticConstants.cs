/*
 * Exposes a single Earth radius constant, in metres, for geodetic code.
 */
namespace Util.M4A.Geodetic
{
    public static class GeodeticConstants
    {
        public const int EarthRadius = 6371000 /*[m]*/;
    }
}
