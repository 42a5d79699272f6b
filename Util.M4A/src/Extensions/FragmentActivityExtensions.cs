/*
 * Extension that switches an activity's window to full screen, optionally keeping the title bar.
 */
using Android.Support.V4.App;
using Android.Views;

namespace Util.M4A.Extensions
{
    internal static class FragmentActivityExtensions
    {
        public static void SetFullScreen(this FragmentActivity fragmentActivity, bool showTitle = false)
        {
            if (!showTitle)
            {
                // Android honours this request only before the content view is set, so call the
                // method early in OnCreate.
                fragmentActivity.RequestWindowFeature(WindowFeatures.NoTitle);
            }
            fragmentActivity.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
        }
    }
}
