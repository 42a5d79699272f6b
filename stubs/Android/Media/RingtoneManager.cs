// Stand-in for Android's API (Android.Media.RingtoneManager, Ringtone, RingtoneType): ringtones
// that make no sound.
using Android.Content;
using Uri = Android.Net.Uri;

namespace Android.Media
{
    public enum RingtoneType
    {
        Notification = 2,
    }

    public partial class RingtoneManager : Java.Lang.Object
    {
        public static Uri GetDefaultUri(RingtoneType type) => Uri.Parse("content://settings/system/" + type.ToString().ToLowerInvariant() + "_sound");

        public static Ringtone GetRingtone(Context context, Uri ringtoneUri) => new Ringtone();
    }

    public partial class Ringtone : Java.Lang.Object
    {
        internal Ringtone() { }

        /// <summary>
        /// Plays nothing here, whereas Android's Play starts the ringtone's sound.
        /// </summary>
        public void Play() { }
    }
}
