// Stand-in for Android's API (Android.Net.Uri, ConnectivityManager, NetworkInfo): URIs kept as
// their text; the stand-in's network is always up.
namespace Android.Net
{
    public partial class Uri : Java.Lang.Object
    {
        private readonly string _uri;

        private Uri(string uri) { _uri = uri; }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath);

        public override string ToString() => _uri;
    }

    public partial class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo { get; } = new NetworkInfo();
    }

    public partial class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnectedOrConnecting => true;
    }
}
