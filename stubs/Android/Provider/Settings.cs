// Stand-in for Android's API (Android.Provider.Settings): settings actions and Secure.AndroidId,
// a stable id made from the device folder.
using System.Security.Cryptography;
using System.Text;
using Android.Content;

namespace Android.Provider
{
    public partial class Settings : Java.Lang.Object
    {
        public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";

        public partial class Secure : Java.Lang.Object
        {
            public const string AndroidId = "android_id";

            public static string GetString(ContentResolver resolver, string name)
            {
                if (name != AndroidId) return null;
                var hash = SHA256.HashData(Encoding.UTF8.GetBytes(System.IO.Path.GetFullPath(Android.App.AndroidHost.DeviceDir)));
                return System.Convert.ToHexString(hash, 0, 8).ToLowerInvariant();
            }
        }
    }
}
