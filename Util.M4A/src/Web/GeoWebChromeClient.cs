/*
 * Answers each page's geolocation prompt by granting access at once, without retaining the
 * decision.
 */
using Android.Webkit;

namespace Util.M4A.Web
{
    internal sealed class GeoWebChromeClient : WebChromeClient
    {
        public override void OnGeolocationPermissionsShowPrompt(string origin, GeolocationPermissions.ICallback callback)
        {
            callback.Invoke(origin, true, false);
        }
    }
}
