/*
 * Shows the rescue point from the intent on an OpenLayers map inside a WebView. OnCreate prepares
 * the marker images and the API archive through the OpenLayers helper, then fills an HTML template
 * from the assets with their paths and the point's id and coordinates, and loads it. A script
 * bridge named FirstGpsFix lets the page report its first GPS fix. A screen-dim wake lock covers
 * the time between OnResume and OnPause.
 */
using System;
using System.Globalization;
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.App;
using Android.Webkit;
using Android.Widget;
using Cysalix.Data;
using Cysalix.Properties;
using Util.M4A.Helper;
using Util.M4A.Web;

namespace Cysalix.Activities.Emergency
{
    [Activity(
        ScreenOrientation = ScreenOrientation.Portrait,
        Label = "@string/Map",
        Icon = "@drawable/OpenLayers_trac")]
    internal sealed class MapActivity : FragmentActivity
    {
        private WebView _mapWebView;
        private Android.OS.PowerManager.WakeLock _wakeLock;

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);

                SetContentView(Resource.Layout.layout_fragment_map);

                var powerManager = (Android.OS.PowerManager)GetSystemService(PowerService);
                _wakeLock = powerManager.NewWakeLock(WakeLockFlags.ScreenDim, typeof (MapActivity).Name);

                AppSettings settings = AppHelper.Settings;

                // The images and the API archive are prepared before the template is built,
                // because the page refers to them by the same settings paths.
                var helper = new OpenLayers(Assets, settings.PathToTempDir);
                helper.InitImage(settings.RescuePointImageFileName);
                helper.InitImage(settings.LocationPinImageFileName);
                helper.InitImage(settings.TargetImageFileName);
                helper.InitApi(settings.OpenLayersDirectoryName + ".zip", settings.PathToOpenLayersDir);

                // The caller passes the serialized point as a string extra keyed by the type name
                // RescuePoint.
                RescuePoint rp = RescuePoint.Deserialize(Intent.GetStringExtra(typeof (RescuePoint).Name));

                // The page calls this through the FirstGpsFix bridge; the message text is ignored,
                // and only the sound and the toast follow.
                Action<string> firstGpsFixNotifier = message =>
                    {
                        AppHelper.TryPlayNotificationSoundOnGpsFix();
                        Toast.MakeText(this, Resource.String.GpsHasFirstFix, ToastLength.Short).Show();
                    };

                _mapWebView = FindViewById<WebView>(Resource.Id.webview_Map);
                _mapWebView.Settings.JavaScriptEnabled = true;
                _mapWebView.Settings.JavaScriptCanOpenWindowsAutomatically = true;
                _mapWebView.AddJavascriptInterface(new JavascriptNotificationListener(firstGpsFixNotifier),
                                                   "FirstGpsFix");
                _mapWebView.SetWebChromeClient(new GeoWebChromeClient());
                // Clears cached resources, disk files included, before the page is loaded.
                _mapWebView.ClearCache(true);

                using (var reader = new StreamReader(Assets.Open(settings.OpenLayersGeoLocationMapFileName)))
                {
                    // Coordinates use the invariant culture, so a latitude like 47.5 stays "47.5"
                    // in the script even on a device whose locale writes "47,5".
                    string data = reader.ReadToEnd()
                        .Replace("[[PATH_TO_API]]", AppHelper.Settings.PathToOpenLayersDir)
                        .Replace("[[ME_IMAGE]]", AppHelper.Settings.PathToLocationPinImageFile)
                        .Replace("[[RP_IMAGE]]", AppHelper.Settings.PathToRescuePointImageFile)
                        .Replace("[[TA_IMAGE]]", AppHelper.Settings.PathToTargetImageFile)
                        .Replace("[[RP_ID]]", rp.Id)
                        .Replace("[[RP_LAT]]", rp.Lat.ToString(CultureInfo.InvariantCulture))
                        .Replace("[[RP_LONG]]", rp.Long.ToString(CultureInfo.InvariantCulture));

                    _mapWebView.LoadDataWithBaseURL("notreal/", data, "text/html", "utf-8", null);
                }
            }
            catch (Exception ex)
            {
                // Any failure during setup is logged and shown as a toast; the activity stays open
                // with whatever was built before it.
                AppHelper.Log.Error(ex.Message);
                Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Acquired on every resume and released on every pause, so the two stay balanced.
            _wakeLock.Acquire();
        }

        protected override void OnPause()
        {
            base.OnPause();
            _wakeLock.Release();
        }

        public override void OnBackPressed()
        {
            try
            {
                // Replaces the map page with an empty URL before leaving; a failure here is only
                // logged, so Back still closes the activity.
                _mapWebView.LoadUrl(string.Empty);
            }
            catch (Exception ex)
            {
                AppHelper.Log.Error(ex.Message);
            }

            base.OnBackPressed();
        }
    }
}
