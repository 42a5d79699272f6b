/*
 * Extension that removes a preference from a group, finding it by a key stored as a string
 * resource.
 */
using Android.Content.Res;
using Android.Preferences;

namespace Util.M4A.Extensions
{
    internal static class PreferenceGroupExtensions
    {
        public static void HidePreference(this PreferenceGroup parentPreference, Resources resources, int resStringKey)
        {
            // The resource must hold the same key string used in the preference XML.
            var preferenceName = resources.GetString(resStringKey);
            var preference = parentPreference.FindPreference(preferenceName);
            parentPreference.RemovePreference(preference);
        }
    }
}
