/*
 * Reports the state of the primary external storage as a MediaState value by translating the
 * string constant that Android returns.
 */
using System;
using Android.OS;
using Environment = Android.OS.Environment;

namespace Util.M4A.Helper
{
    internal sealed class MediaHelper
    {
        public MediaState SdCardState
        {
            get
                {
                    // The state is read anew on every get, so two reads can differ if the card is
                    // mounted or removed in between.
                    switch (Environment.ExternalStorageState)
                        {
                        case Environment.MediaMounted:
                            return MediaState.Mounted;
                        case Environment.MediaMountedReadOnly:
                            return MediaState.MountedReadOnly;
                        case Environment.MediaRemoved:
                            return MediaState.Removed;
                        case Environment.MediaUnmounted:
                            return MediaState.Unmounted;
                        case Environment.MediaNofs:
                            return MediaState.Nofs;
                        case Environment.MediaShared:
                            return MediaState.Shared;
                        case Environment.MediaUnmountable:
                            return MediaState.Unmountable;
                        case Environment.MediaChecking:
                            return MediaState.Checking;
                        case Environment.MediaBadRemoval:
                            return MediaState.BadRemoval;
                        default:
                            // Any state string not listed above throws here, with the raw state in
                            // the message, so callers of this property should be ready for the
                            // exception.
                            throw new Exception("Invalid MediaState: " + Environment.ExternalStorageState);
                        }
                }
        }
    }
}
