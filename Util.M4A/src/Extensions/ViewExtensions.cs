/*
 * Extension that switches a view to software rendering on Android versions that support layer
 * types.
 */
using Android.OS;
using Android.Views;

namespace Util.M4A.Extensions
{
    internal static class ViewExtensions
    {
        public static void DisableHardwareRendering(this View view)
        {
            // SetLayerType exists from Honeycomb on, and older versions are left unchanged.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Honeycomb)
            {
                view.SetLayerType(LayerType.Software, null);
            }
        }
    }
}
