/*
 * Turns geodetic points into OpenLayers script code. Each instance renders one point as a LonLat
 * constructor call, and the static helpers join many points, or arbitrary values as quoted
 * strings, into one comma-separated argument list.
 */
using System.Collections.Generic;
using System.Linq;
using Util.M4A.Geodetic;

namespace Util.M4A.Web.JavascriptBuilder.Locations
{
    internal sealed class OpenLayersLocation : LocationBase
    {
        public OpenLayersLocation(IGeodetic geodetic)
            : base(geodetic)
        {
        }

        public override string Javascript
        {
            get {
                // Longitude comes first, as LonLat expects. Invariant culture keeps a dot as the
                // decimal separator, so Long 8.5 and Lat 47.3 give new OpenLayers.LonLat(8.5,47.3)
                // even under a comma locale.
                var javascript = string.Format(
                    "new OpenLayers.LonLat({0},{1})",
                    this.Geodetic.Long.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    this.Geodetic.Lat.ToString(System.Globalization.CultureInfo.InvariantCulture));
                return javascript;
            }
        }

        public static string CreateCommaSeparatedList(params IGeodetic[] geodetics) 
        {
            // Without the cast, the array matches this params overload exactly and the call would
            // recurse forever.
            return CreateCommaSeparatedList((IEnumerable<IGeodetic>)geodetics);
        }

        public static string CreateCommaSeparatedList(IEnumerable<IGeodetic> geodetics) 
        {
            // Each point is wrapped in a temporary instance, so a null element throws from the
            // base constructor; empty input joins to an empty string.
            var list = from g in geodetics select new OpenLayersLocation(g).Javascript;
            string javascript = string.Join(",", list);
            return javascript;
        }

        public static string CreateCommaSeparatedList(IEnumerable<object> values)
        {
            // Each value becomes a quoted script string literal, e.g. a, b becomes "a","b"; quotes,
            // backslashes and line breaks inside a value are escaped.
            var list = from v in values select System.Web.HttpUtility.JavaScriptStringEncode(v?.ToString(), true);
            string javascript = string.Join(",", list);
            return javascript;
        }
    }
}
