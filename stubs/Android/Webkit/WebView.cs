// Stand-in for Android's API (Android.Webkit: WebView, WebSettings, WebChromeClient,
// GeolocationPermissions): a web view keeps its settings, its JavaScript interfaces by name and
// the data loaded into it (LoadedData); it runs no script.
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Webkit
{
    public partial class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
    }

    public partial class GeolocationPermissions : Java.Lang.Object
    {
        public partial interface ICallback
        {
            void Invoke(string origin, bool allow, bool retain);
        }
    }

    public partial class WebChromeClient : Java.Lang.Object
    {
        public virtual void OnGeolocationPermissionsShowPrompt(string origin, GeolocationPermissions.ICallback callback) { }
    }

    public partial class WebView : ViewGroup
    {
        public WebView(Context context) : base(context) { }

        public WebSettings Settings { get; } = new WebSettings();
        public IDictionary<string, Java.Lang.Object> JavascriptInterfaces { get; } = new Dictionary<string, Java.Lang.Object>();
        public string LoadedData { get; private set; }

        public void AddJavascriptInterface(Java.Lang.Object obj, string interfaceName) => JavascriptInterfaces[interfaceName] = obj;

        public void SetWebChromeClient(WebChromeClient client) { }

        public void ClearCache(bool includeDiskFiles) { }

        public void LoadUrl(string url)
        {
            // Nothing is fetched: the URL is dropped and LoadedData is cleared, where Android
            // loads the page.
            LoadedData = null;
        }

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            LoadedData = data;
        }
    }
}
