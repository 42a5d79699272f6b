// Stand-in for Android's API (Android.Locations.LocationManager, Criteria, ILocationListener and
// their enums): the gps provider is on; fixes given to Android's test-provider call
// SetTestProviderLocation reach the listeners registered for that provider; a request without a
// provider is refused, as Android does.
using System.Collections.Generic;
using System.Linq;
using Android.OS;

namespace Android.Locations
{
    public enum Accuracy
    {
        NoRequirement = 0,
        Fine = 1,
    }

    public enum Power
    {
        Low = 1,
    }

    public enum Availability
    {
    }

    public partial interface ILocationListener
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Bundle extras);
    }

    public partial class Criteria : Java.Lang.Object
    {
        public Accuracy Accuracy { get; set; }
        public Accuracy BearingAccuracy { get; set; }
        public bool AltitudeRequired { get; set; }
        public bool BearingRequired { get; set; }
        public bool CostAllowed { get; set; }
        public Power PowerRequirement { get; set; }
    }

    public partial class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";

        private readonly HashSet<string> _enabled = new HashSet<string> { GpsProvider };
        private readonly List<KeyValuePair<string, ILocationListener>> _listeners = new List<KeyValuePair<string, ILocationListener>>();

        public bool IsProviderEnabled(string provider) => _enabled.Contains(provider);

        // Only the gps provider exists here, and it meets every criterion.
        public string GetBestProvider(Criteria criteria, bool enabledOnly) => !enabledOnly || IsProviderEnabled(GpsProvider) ? GpsProvider : null;

        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            if (provider == null) throw new System.ArgumentException("invalid provider: null");
            // A null listener is stored here, whereas Android refuses it with
            // IllegalArgumentException.
            _listeners.Add(new KeyValuePair<string, ILocationListener>(provider, listener));
        }

        public void RemoveUpdates(ILocationListener listener)
        {
            _listeners.RemoveAll(l => l.Value == listener);
        }

        public void SetTestProviderEnabled(string provider, bool enabled)
        {
            if (enabled) _enabled.Add(provider); else _enabled.Remove(provider);
        }

        public void SetTestProviderLocation(string provider, Location loc)
        {
            List<ILocationListener> listeners;
            listeners = _listeners.Where(l => l.Key == provider).Select(l => l.Value).ToList();
            // Listeners run at once on the calling thread, even while the provider is disabled,
            // whereas Android posts updates through the listener's looper and sends none from a
            // disabled provider.
            foreach (var listener in listeners) listener.OnLocationChanged(new Location(loc));
        }
    }
}
