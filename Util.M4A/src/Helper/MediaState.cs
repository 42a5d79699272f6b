/*
 * Lists storage mount states; the member order fixes each underlying integer value, so reordering
 * or inserting members changes them.
 */
namespace Util.M4A.Helper
{
    // source https://android.googlesource.com/platform/frameworks/base/+/master/core/java/android/os/Environment.java
    internal enum MediaState
    {
        // Constants for [Environment.MediaState]
        Mounted,
        MountedReadOnly,
        Removed,
        Unmounted,
        Nofs,
        Shared,
        Unmountable,
        Checking,
        BadRemoval
    }
}
