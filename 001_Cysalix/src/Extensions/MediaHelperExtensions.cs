using System;
using Android.App;
using Util.M4A.Helper;

namespace Cysalix.Extensions
{
    internal static class MediaHelperExtensions
    {
        /// <summary>
        /// Maps the SD card state to a localized description.
        /// </summary>
        public static string MakeStateText(this MediaHelper mediaHelper)
        {
            Func<int, string> getString = resId => Application.Context.Resources.GetString(resId);

            switch (mediaHelper.SdCardState)
            {
                case MediaState.NotAvailable:
                    return getString(Resource.String.media_not_available);

                case MediaState.MediaUnknown:
                    return getString(Resource.String.media_unknown);

                case MediaState.MediaRemoved:
                    return getString(Resource.String.media_removed);

                case MediaState.MediaUnmounted:
                    return getString(Resource.String.media_unmounted);

                case MediaState.MediaShared:
                    return getString(Resource.String.media_shared);

                case MediaState.MediaChecking:
                    return getString(Resource.String.media_checking);

                case MediaState.MediaMounted:
                    return getString(Resource.String.media_mounted);

                case MediaState.MediaReadOnly:
                    return getString(Resource.String.media_readonly);

                case MediaState.MediaNoFsFound:
                    return getString(Resource.String.media_no_fs);

                // Any state without its own case, including values added to MediaState later,
                // falls back to the undefined text.
                default:
                    return getString(Resource.String.media_undefined);
            }
        }
    }
}
