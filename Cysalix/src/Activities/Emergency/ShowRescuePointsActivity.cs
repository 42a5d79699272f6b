/*
 * Shows the rescue points of the selected working area in a list and, when at least one of them
 * has valid coordinates, lets the user switch location updates on and off to rank the points by
 * distance. OnCreate clones the points, fills the list, and wires the item click and the GPS
 * button. The button drives StartGps and StopGps, which share the _locatingIsRunning flag with the
 * wake lock and the location manager. Each OnLocationChanged recomputes distances, reorders
 * _rescuePoints and rebuilds the list adapter. OnPause and OnBackPressed stop the updates so the
 * wake lock is released when the screen is left.
 */
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.OS;
using Android.Support.V4.App;
using Android.Widget;
using Android.Views;
using Android.Views.Animations;
using Cysalix.Data;
using Cysalix.Data.Extensions;
using Cysalix.Extensions;
using Cysalix.Fragments;
using Cysalix.Views;
using Cysalix.Adapters;

namespace Cysalix.Activities.Emergency
{
    [Activity(Label = "@string/RescuePoints", ScreenOrientation = ScreenOrientation.Portrait, 
        Icon = "@drawable/rescue_point")]
    sealed internal class ShowRescuePointsActivity : FragmentActivity, ILocationListener
    {
        /// <summary>
        /// Cloned points in display order; OnLocationChanged replaces this array with a re-sorted
        /// one on every fix.
        /// </summary>
        RescuePoint[] _rescuePoints;
        PowerManager.WakeLock _wakeLock;
        LocationManager _locationManager;
        /// <summary>
        /// Set on the first fix of a locating session and cleared by StopGps, so the fix sound and
        /// toast come once per session.
        /// </summary>
        bool _hasGpsFix = false;
        /// <summary>
        /// Guards StartGps and StopGps so each wake lock Acquire is matched by one Release and the
        /// listener is registered only once.
        /// </summary>
        bool _locatingIsRunning = false;

        /// <summary>
        /// Passed to GetBestProvider: fine accuracy at low power, with no altitude or bearing
        /// needed.
        /// </summary>
        readonly Criteria GpsCriteria = new Criteria
        {
            CostAllowed = true,
            Accuracy = Accuracy.Fine,
            AltitudeRequired = false,
            BearingRequired = false,
            BearingAccuracy = Accuracy.NoRequirement,
            PowerRequirement = Power.Low,
        };

        #region layout properties

        /// <summary>
        /// These properties look the views up on every access instead of caching them, so they work
        /// only after SetContentView.
        /// </summary>
        WorkingAreaFragment WorkingAreaFragment
        {
            get { return (WorkingAreaFragment) SupportFragmentManager.FindFragmentById(Resource.Id.WorkingAreaFragment); }
        }
        ListView RescuePointsListView { get { return FindViewById<ListView>(Resource.Id.listViewRescuePoints); } }
        TextView LastUpdateTimeTextView { get { return FindViewById<TextView>(Resource.Id.textViewLastUpdateTime); } }
        Button EvaluateDistancesViaGpsButton { get { return FindViewById<Button>(Resource.Id.buttonEvaluateDistancesViaGps); } }

        #endregion

        /// <summary>
        /// Checks the GPS provider by name, while StartGps asks for whichever enabled provider best
        /// matches GpsCriteria.
        /// </summary>
        bool IsGpsEnabled { get { return _locationManager.IsProviderEnabled(LocationManager.GpsProvider); } }

        /// <summary>
        /// A new adapter is built on every call, so the list always shows the current order of
        /// _rescuePoints.
        /// </summary>
        void FillListView()
        {
            var adapter = new EntityArrayAdapter<RescuePoint, RescuePointItemView>(this);
            adapter.AddAll(_rescuePoints);
            RescuePointsListView.Adapter = adapter;
        }

        /// <summary>
        /// Only opens the system location settings; locating does not start here, so the user has
        /// to press the button again after enabling GPS.
        /// </summary>
        void EnableGps()
        {
            Toast.MakeText(this, Resource.String.gps_disabled_on_gui, ToastLength.Long).Show();
            var intent = new Intent(Android.Provider.Settings.ActionLocationSourceSettings);
            StartActivity(intent);
        }

        void StartGps()
        {
            if (_locatingIsRunning)
                return;

            _wakeLock.Acquire();
            var provider = _locationManager.GetBestProvider(GpsCriteria, enabledOnly: true);
            // Updates come no more than about once a second and after at least one metre of
            // movement, and go to this activity as the listener.
            _locationManager.RequestLocationUpdates(provider, minTime: 1000, minDistance: 1f, listener: this);

            _locatingIsRunning = true;

            EvaluateDistancesViaGpsButton.Text = this.Resources.GetString(Resource.String.DisableGPSTesting);
            Toast.MakeText(this, Resource.String.ActivatingGps, ToastLength.Short).Show();
        }

        void StopGps()
        {
            if (!_locatingIsRunning)
                return;

            _wakeLock.Release();
            _locationManager.RemoveUpdates(this);

            _locatingIsRunning = false;
            _hasGpsFix = false;

            EvaluateDistancesViaGpsButton.Text = this.Resources.GetString(Resource.String.EnableGPSTesting);
            Toast.MakeText(this, Resource.String.DeactivatingGps, ToastLength.Short).Show();
        }

        #region Activity implementations

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);

                SetContentView(Resource.Layout.ShowRescuePoints);

                // create a clone of the rescue points of selected working area
                // note that this clone is necessary because we add an extra property "CoarseDistance": we don't 
                // want to change the source entity for this!
                _rescuePoints =
                    AppHelper.GetRescuePointsOfSelectedWorkingArea().Select(
                        rp => RescuePoint.Deserialize(rp.Serialize())).ToArray();

                WorkingAreaFragment.SetWorkingArea(AppHelper.SelectedWorkingArea);
                FillListView();
                // Placeholder timestamp shown until the first fix replaces it.
                LastUpdateTimeTextView.Text = this.Resources.GetString(Resource.String.TimeUpdateStamp, "--:--:--");
                RescuePointsListView.ItemClick += (sender, e) =>
                {
                    var adapter = (ArrayAdapter<RescuePoint>)RescuePointsListView.Adapter;
                    var rescuePoint = adapter.GetItem(e.Position);

                    // The tapped point is passed serialized under its type name as key; SingleTop
                    // avoids a second details activity if one is already on top.
                    var rescuePointDetailsActivity = new Intent(this, typeof(DetailedRescuePointInfoActivity))
                        .AddFlags(ActivityFlags.SingleTop)
                        .PutExtra(typeof(RescuePoint).Name, rescuePoint.Serialize());
                    StartActivity(rescuePointDetailsActivity);
                };

                var powerManager = (PowerManager) GetSystemService(PowerService);
                // ScreenDim keeps the screen on, dimmed, for as long as locating holds the lock.
                _wakeLock = powerManager.NewWakeLock(WakeLockFlags.ScreenDim,
                                                     "Cysalix-App RescuePoints");

                _locationManager = (LocationManager) GetSystemService(LocationService);
                // The GPS button and the disclaimer are only offered when some point can be
                // measured; otherwise the button is disabled.
                if (_rescuePoints.Any(rp => rp.HasValidGeoCoordinates))
                {
                    EvaluateDistancesViaGpsButton.Click += (s, ea) =>
                    {
                        if (!_locatingIsRunning)
                        {
                            if (IsGpsEnabled)
                                StartGps();
                            else
                                EnableGps();
                        }
                        else
                        {
                            StopGps();
                        }
                    };

                    this.ShowDangerDialog(Resource.String.Hint, Resource.String.DisclaimerForGps);
                }
                else
                {
                    EvaluateDistancesViaGpsButton.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                // Any setup failure is logged and shown as a toast, and the activity stays open in
                // whatever state it had reached.
                AppHelper.Log.Error(ex.Message);
                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
            }
        }

        protected override void OnPause()
        {
            base.OnPause();

            // Stops updates and releases the wake lock whenever the activity leaves the
            // foreground; if locating was off, the guard makes this a no-op.
            StopGps();
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();

            // Of this call and the one in OnPause, whichever runs second does nothing because of
            // the _locatingIsRunning guard.
            StopGps();
        }

        #endregion

        #region ILocationListener Members

        public void OnLocationChanged(Location location)
        {
            try
            {
                foreach (var rp in _rescuePoints)
                {
                    if (!rp.HasValidGeoCoordinates)
                        continue;

                    var rescuePointLocation = rp.GetGpsLocation();
                    // DistanceTo gives metres and the cast truncates, e.g. 1234.7 becomes 1234.
                    double distance = location.DistanceTo(rescuePointLocation);
                    rp.CoarseDistance = (int) distance;
                }

                var distancedRescuePoints = from rp in _rescuePoints where rp.HasValidGeoCoordinates
                                            orderby rp.CoarseDistance select rp;
                var rescuePoitsWithoutGeoCoordinates = from rp in _rescuePoints
                                                       where !rp.HasValidGeoCoordinates
                                                       select rp;
                // Union yields the located points by ascending distance, then the ones without
                // coordinates; for distances 500 and 120 plus one unlocated point the order
                // becomes 120, 500, unlocated.
                _rescuePoints = distancedRescuePoints.Union(rescuePoitsWithoutGeoCoordinates).ToArray();

                FillListView();
                var lastUpdateTime = System.DateTime.Now.ToLongTimeString();
                LastUpdateTimeTextView.Text = this.Resources.GetString(Resource.String.TimeUpdateStamp, lastUpdateTime);

                // Only the first fix after StartGps plays the sound and shows the toast.
                if (!_hasGpsFix)
                {
                    _hasGpsFix = true;
                    AppHelper.TryPlayNotificationSoundOnGpsFix();
                    Toast.MakeText(this, Resource.String.GpsFixObtained, ToastLength.Short).Show();
                }
            }
            catch (System.Exception ex)
            {
                AppHelper.Log.Error(ex.Message);
                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Provider and status changes are ignored; only location fixes update the list.
        /// </summary>
        public void OnProviderDisabled(string provider)
        {
        }

        public void OnProviderEnabled(string provider)
        {
        }

        public void OnStatusChanged(string provider, Availability status, Bundle extras)
        {
        }

        #endregion
    }
}
