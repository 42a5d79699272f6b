// Stand-in for Android's API: the system services (Context.GetSystemService) for location,
// sensors, power and connectivity, one of each per host, and the device hooks the host calls.
using System.Collections.Generic;

namespace Android.Content
{
    internal static class SystemServices
    {
        private static readonly Dictionary<string, Java.Lang.Object> Services = new Dictionary<string, Java.Lang.Object>();

        // Context.GetSystemService(name) for every name but the layout inflater.
        internal static Java.Lang.Object Get(string name)
        {
            if (Services.TryGetValue(name, out var s)) return s;
            s = name switch
            {
                Context.LocationService => new Android.Locations.LocationManager(),
                Context.SensorService => new Android.Hardware.SensorManager(),
                Context.PowerService => new Android.OS.PowerManager(),
                Context.ConnectivityService => new Android.Net.ConnectivityManager(),
                _ => null,
            };
            return Services[name] = s;
        }

        // AndroidHost.Reset: drops the services, the shared preferences, surfaces and camera frames.
        internal static void Reset()
        {
            Services.Clear();
            Android.Preferences.PreferenceManager.Reset();
            Android.Views.SurfaceView.Reset();
            Android.Hardware.Camera.Reset();
        }

        // After an activity's OnResume: its surfaces are created, then started previews get a frame.
        internal static void ActivityResumed(Context activity)
        {
            Android.Views.SurfaceView.Resumed(activity);
            Android.Hardware.Camera.DeliverPreviewFrames();
        }

        // Before/at an activity's OnPause: its surfaces are destroyed.
        internal static void ActivityPaused(Context activity) => Android.Views.SurfaceView.Paused(activity);
    }
}
