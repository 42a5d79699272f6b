/*
 * Joins a rescue point's Id and description with a spaced hyphen.
 */
namespace Cysalix.Data.Extensions {
    internal static class RescuePointExtensions {
        public static string ToFormattedIdDescriptionString( this RescuePoint rescuePoint ) {
            return rescuePoint.Id + " - " + rescuePoint.Description;
        }
    }
}
