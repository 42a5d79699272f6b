/*
 * Turns the SD card state reported by a MediaHelper into a localized status text. It reads the
 * strings through the application context, so no activity is needed.
 */
using System;
using Android.App;
using Util.M4A.Helper;

namespace Cysalix.Extensions
{
    internal static class MediaHelperExtensions
    {
        public static string MakeStateText(this MediaHelper mediaHelper)
        {
            Func<int, string> getString = resId => Application.Context.Resources.GetString(resId);

            // Each listed state returns its own string resource; any state not listed here falls
            // to the undefined text.
            switch (mediaHelper.SdCardState)
            {
                // Unmountable maps to the not-available text and BadRemoval to the unknown text;
                // the other cases use resources named after their own state.
                case MediaState.Unmountable:
                    return getString(Resource.String.media_not_available);

                case MediaState.BadRemoval:
                    return getString(Resource.String.media_unknown);

                case MediaState.Removed:
                    return getString(Resource.String.media_removed);

                case MediaState.Unmounted:
                    return getString(Resource.String.media_unmounted);

                case MediaState.Shared:
                    return getString(Resource.String.media_shared);

                case MediaState.Checking:
                    return getString(Resource.String.media_checking);

                case MediaState.Mounted:
                    return getString(Resource.String.media_mounted);

                case MediaState.MountedReadOnly:
                    return getString(Resource.String.media_readonly);

                case MediaState.Nofs:
                    return getString(Resource.String.media_no_fs);

                default:
                    return getString(Resource.String.media_undefined);
            }
        }
    }
}
