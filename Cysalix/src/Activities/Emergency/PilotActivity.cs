/*
 * Guides the user to a rescue point with a multi-needle compass. OnCreate reads the point from the
 * intent, builds four indicators on the CompassView and looks up the location and sensor services.
 * OnResume and OnPause start and stop location updates, the three sensor listeners and a
 * screen-dim wake lock as a pair. Location fixes set the magnetic declination, the bearing and the
 * distance to the point, and sensor events set two magnetic azimuths. Both paths end in
 * UpdateCompass, which writes the texts and turns the needles, and the first fix also recolours
 * the needles and plays a sound.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Hardware;
using Android.Locations;
using Android.OS;
using Android.Support.V4.App;
using Android.Widget;
using Cysalix.Data;
using Cysalix.Data.Extensions;
using Cysalix.Dialogs;
using Cysalix.Extensions;
using Cysalix.Views;
using Org.W3c.Dom;
using Org.XmlPull.V1;
using Util.M4A.MathConverters;

namespace Cysalix.Activities.Emergency
{
    [Activity(
        ScreenOrientation = ScreenOrientation.Portrait,
        Label = "@string/Pilot",
        Icon = "@drawable/compass")]
    internal sealed class PilotActivity : FragmentActivity, ILocationListener, ISensorEventListener
    {
        /// <summary>
        /// Keys of the four compass needles: Magnetic from the orientation sensor, Magnetic2 from
        /// accelerometer plus magnetic field, Geographic corrected by declination, and Pilot
        /// pointing at the rescue point.
        /// </summary>
        private enum IndicatorKey
        {
            Magnetic,
            Magnetic2,
            Geographic,
            Pilot
        }

        private readonly Criteria GpsCriteria = new Criteria
        {
            CostAllowed = true,
            Accuracy = Accuracy.Fine,
            AltitudeRequired = true,
            BearingRequired = true,
            BearingAccuracy = Accuracy.Fine,
            PowerRequirement = Power.Low
        };

        private TextView _lastGpsUpdateTimeTextView;
        private TextView _distanceTextView;
        private TextView _accuracyTextView;
        private CompassView _multiCompassView;
        private NavigationDetailsDialog _navigationDetailsDialog;

        private RescuePoint _rescuePoint;
        /// <summary>
        /// Stays false until the first fix has passed through UpdateCompass and the first-fix
        /// notice.
        /// </summary>
        private bool _hasFirstLocationUpdate;

        private Android.OS.PowerManager.WakeLock _wakeLock;

        private LocationManager _locationManager;
        private SensorManager _sensorManager;
        private Sensor _sensorOrientation;
        private Sensor _sensorAccelerometer;
        private Sensor _sensorMagneticField;

        private Location _currentLocation;
        /// <summary>
        /// Latest accelerometer and magnetic readings, copied out of each event so SetAzimuth2 can
        /// combine the newest of both.
        /// </summary>
        private float[] _valuesAccelerometer = new float[3];
        private float[] _valuesMagneticField = new float[3];
        /// <summary>
        /// A row-major 3×3 rotation matrix, and the azimuth, pitch and roll in radians derived from
        /// it.
        /// </summary>
        private float[] _matrixRotation = new float[9];
        private float[] _matrixValues = new float[3];
        /// <summary>
        /// _azimuth comes from the orientation sensor and _azimuth2 from SetAzimuth2, both in
        /// degrees; _declination and _bearing are set from each location fix.
        /// </summary>
        private float _azimuth;
        private float _azimuth2;
        private float _declination;
        private float _bearing;

        private void StartGps()
        {
            // The wake lock and listeners taken here are undone in StopGps, and OnResume and
            // OnPause keep the two calls paired.
            _wakeLock.Acquire();

            string bestProvider = _locationManager.GetBestProvider(GpsCriteria, true);
            // Updates at most every 500 ms and only after the position has moved at least 1 m.
            // With every provider switched off there is none to ask.
            if (bestProvider != null)
            {
                _locationManager.RequestLocationUpdates(bestProvider, 500, 1, this);
            }

            // All three sensors report at the normal rate to OnSensorChanged, which tells them
            // apart by type.
            _sensorManager.RegisterListener(this, _sensorOrientation, SensorDelay.Normal);
            _sensorManager.RegisterListener(this, _sensorAccelerometer, SensorDelay.Normal);
            _sensorManager.RegisterListener(this, _sensorMagneticField, SensorDelay.Normal);

            Toast.MakeText(this, Resource.String.PositioningIsActivated, ToastLength.Short).Show();
        }

        private void StopGps()
        {
            _wakeLock.Release();

            _locationManager.RemoveUpdates(this);

            _sensorManager.UnregisterListener(this, _sensorOrientation);
            _sensorManager.UnregisterListener(this, _sensorAccelerometer);
            _sensorManager.UnregisterListener(this, _sensorMagneticField);

            Toast.MakeText(this, Resource.String.PositioningIsDeactivated, ToastLength.Short).Show();
        }

        private void SetAzimuth2()
        {
            // The matrix is built from the latest gravity and field readings, with no inclination
            // matrix requested. GetRotationMatrix gives false when they yield no usable matrix,
            // and _azimuth2 then keeps its previous value, which is 0 at start.
            bool success = SensorManager.GetRotationMatrix(_matrixRotation, null, _valuesAccelerometer,
                                                           _valuesMagneticField);
            if (success)
            {
                SensorManager.GetOrientation(_matrixRotation, _matrixValues);
                // GetOrientation puts the azimuth in radians into element 0; for example, 1.5708
                // rad becomes about 90°.
                _azimuth2 = ValueConverter.RadToDeg(_matrixValues[0]);
            }
        }

        private void UpdateCompass()
        {
            // Texts and the dialog change only once a fix exists, while the needle directions
            // below are set on every call.
            if (_currentLocation != null)
            {
                lock (_currentLocation)
                {
                    // Location.Time is milliseconds since the epoch; it is shown as a long time
                    // string in the device's local time zone.
                    string timeString = DateTimeOffset.FromUnixTimeMilliseconds(_currentLocation.Time).LocalDateTime.ToLongTimeString();
                    _lastGpsUpdateTimeTextView.Text = Resources.GetString(Resource.String.UnitTimeLastPositionFix,
                                                                          timeString);
                    // The distance is the truncated metres stored by OnLocationChanged, and
                    // accuracy is cast to whole metres, so 12.9 m shows as 12.
                    _distanceTextView.Text = Resources.GetString(Resource.String.UnitMetersDistanceFormat,
                                                                 _rescuePoint.CoarseDistance);
                    _accuracyTextView.Text = Resources.GetString(Resource.String.UnitMetersDistanceFormat,
                                                                 (int)_currentLocation.Accuracy);

                    _navigationDetailsDialog.Update(_currentLocation, _declination, _bearing);

                    // Switches the needles from their start look to the navigation look. The
                    // magnetic label goes, the geographic needle turns red with a North label, and
                    // the pilot needle, transparent until now, turns yellow. This repeats on each
                    // call with a fix until OnLocationChanged sets the flag after its own call
                    // here.
                    if (!_hasFirstLocationUpdate)
                    {
                        _multiCompassView[PilotActivity.IndicatorKey.Magnetic].Text = null;
                        _multiCompassView[PilotActivity.IndicatorKey.Geographic].Paint.Color = Color.Red;
                        _multiCompassView[PilotActivity.IndicatorKey.Geographic].Text =
                            Resources.GetString(Resource.String.North);
                        _multiCompassView[PilotActivity.IndicatorKey.Pilot].Paint.Color = Color.Yellow;
                    }
                }
            }

            _multiCompassView[IndicatorKey.Magnetic2].Direction = _azimuth2;
            _multiCompassView[IndicatorKey.Magnetic].Direction = _azimuth;
            // Geographic adds the declination to the magnetic azimuth, and Pilot then subtracts
            // the bearing to the point; with azimuth 30°, declination 2° and bearing 90°,
            // Geographic gets 32° and Pilot −58°.
            _multiCompassView[IndicatorKey.Geographic].Direction = _azimuth + _declination;
            _multiCompassView[IndicatorKey.Pilot].Direction = _azimuth + _declination - _bearing;

            _multiCompassView.Invalidate();
        }

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);

                SetContentView(Resource.Layout.layout_fragment_pilot);

                // The point arrives as a serialized string extra keyed by the type name
                // RescuePoint.
                _rescuePoint = RescuePoint.Deserialize(Intent.GetStringExtra(typeof (RescuePoint).Name));

                _lastGpsUpdateTimeTextView = FindViewById<TextView>(Resource.Id.textview_pilot_lastfix);
                _distanceTextView = FindViewById<TextView>(Resource.Id.textview_pilot_distance);
                _accuracyTextView = FindViewById<TextView>(Resource.Id.textview_pilot_accuracy);

                _multiCompassView = FindViewById<CompassView>(Resource.Id.compassview_pilot);
                // Display rotation values count quarter turns, so Rotation90 gives an offset of
                // 90°. OnLocationChanged replaces this with the negative declination when no
                // orientation sensor exists.
                _multiCompassView.DirectionDelta = (int)WindowManager.DefaultDisplay.Rotation*90;
                _multiCompassView.MarkerPaint.Color = Color.Red;

                // Magnetic2 and Magnetic are dashed, half-length needles, and only Magnetic
                // carries a label at first.
                CompassView.CompassIndicator magneticIndicator2 =
                    _multiCompassView.CreateIndicator(PilotActivity.IndicatorKey.Magnetic2);
                magneticIndicator2.Paint.Color = Color.LightBlue;
                magneticIndicator2.Paint.SetPathEffect(new DashPathEffect(new float[] {2, 2}, 0));
                magneticIndicator2.LengthFactor = 0.5;

                CompassView.CompassIndicator magneticIndicator =
                    _multiCompassView.CreateIndicator(PilotActivity.IndicatorKey.Magnetic);
                magneticIndicator.Paint.Color = Color.LightCoral;
                magneticIndicator.Paint.SetPathEffect(new DashPathEffect(new float[] {2, 2}, 0));
                magneticIndicator.LengthFactor = 0.5;
                magneticIndicator.TextOffsetFactor = 0.55;
                magneticIndicator.Text = Resources.GetString(Resource.String.Magnetic);

                // Geographic and Pilot start transparent, so they stay hidden until the first fix
                // recolours them in UpdateCompass.
                CompassView.CompassIndicator geographicIndicator =
                    _multiCompassView.CreateIndicator(PilotActivity.IndicatorKey.Geographic);
                geographicIndicator.Paint.Color = Color.Transparent;
                geographicIndicator.LengthFactor = 0.7;
                geographicIndicator.TextOffsetFactor = 0.75;

                CompassView.CompassIndicator directionIndicator =
                    _multiCompassView.CreateIndicator(PilotActivity.IndicatorKey.Pilot);
                directionIndicator.Paint.Color = Color.Transparent;
                directionIndicator.Paint.StrokeWidth = 3;

                FindViewById<TextView>(Resource.Id.textview_pilot_rp).Text = _rescuePoint.ToFormattedIdDescriptionString();
                FindViewById<TextView>(Resource.Id.textview_pilot_coordinates).Text =
                    Resources.GetString(Resource.String.UnitDecimalCoordinates,
                                        _rescuePoint.Lat, _rescuePoint.Long);

                var powerManager = (Android.OS.PowerManager)GetSystemService(PowerService);
                _wakeLock = powerManager.NewWakeLock(WakeLockFlags.ScreenDim, typeof (PilotActivity).Name);

                _locationManager = (LocationManager)GetSystemService(LocationService);

                _sensorManager = (SensorManager)GetSystemService(SensorService);
                // GetDefaultSensor gives null for a sensor the device lacks; only a missing
                // orientation sensor is reported to the user.
                _sensorOrientation = _sensorManager.GetDefaultSensor(SensorType.Orientation);
                _sensorAccelerometer = _sensorManager.GetDefaultSensor(SensorType.Accelerometer);
                _sensorMagneticField = _sensorManager.GetDefaultSensor(SensorType.MagneticField);

                if (_sensorOrientation == null)
                {
                    this.ShowDangerDialog(Resource.String.Attention, Resource.String.AppNeedsSensorOrientation);
                }

                _navigationDetailsDialog = new NavigationDetailsDialog();

                Button btnSatellites = FindViewById<Button>(Resource.Id.button_Pilot_Satellites);
                btnSatellites.Click += (s, ea) =>
                    {
                        // Dialog stays null while the fragment isn't showing, so repeated taps
                        // don't open a second copy.
                        if (_navigationDetailsDialog.Dialog == null)
                        {
                            _navigationDetailsDialog.Show(SupportFragmentManager,
                                                          typeof (NavigationDetailsDialog).Name);
                        }
                    };
            }
            catch (Exception ex)
            {
                AppHelper.Log.Error(ex.Message);
                Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            StartGps();
        }

        protected override void OnPause()
        {
            base.OnPause();
            StopGps();
        }

        public void OnLocationChanged(Location location)
        {
            _currentLocation = location;

            lock (_currentLocation)
            {
                // The last argument is the time in milliseconds since the epoch; the fix's own time
                // picks the field model in force now.
                var geomagneticField =
                    new GeomagneticField((float)_currentLocation.Latitude, (float)_currentLocation.Longitude,
                                         (float)_currentLocation.Altitude, _currentLocation.Time);
                _declination = geomagneticField.Declination;

                Location rescuePointLocation = _rescuePoint.GetGpsLocation();
                // BearingTo gives degrees east of true north, from −180 to 180, toward the rescue
                // point.
                _bearing = _currentLocation.BearingTo(rescuePointLocation);

                // DistanceTo gives metres, truncated here, so 152.8 m is stored as 152.
                _rescuePoint.CoarseDistance = (int)_currentLocation.DistanceTo(rescuePointLocation);
                if (_sensorOrientation == null)
                {
                    // Without an orientation sensor, the whole compass is turned by the negative
                    // declination on each fix.
                    _multiCompassView.DirectionDelta = -_declination;
                }
            }

            UpdateCompass();

            // The sound and the toast come only once per activity instance, after the first fix
            // has gone through UpdateCompass.
            if (!_hasFirstLocationUpdate)
            {
                _hasFirstLocationUpdate = true;
                AppHelper.TryPlayNotificationSoundOnGpsFix();
                Toast.MakeText(this, Resource.String.GpsHasFirstFix, ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Provider and accuracy changes need no handling; these members only satisfy the listener
        /// interfaces.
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

        public void OnAccuracyChanged(Sensor sensor, SensorStatus accuracy)
        {
        }

        public void OnSensorChanged(SensorEvent e)
        {
            switch (e.Sensor.Type)
            {
                case SensorType.Accelerometer:
                // The first two cases each copy x, y and z into their own array, so SetAzimuth2
                // combines this reading with the latest one from the other sensor.
                for (int i = 0; i < 3; i++)
                {
                    _valuesAccelerometer[i] = e.Values[i];
                }
                SetAzimuth2();
                UpdateCompass();
                break;
                case SensorType.MagneticField:
                for (int i = 0; i < 3; i++)
                {
                    _valuesMagneticField[i] = e.Values[i];
                }
                SetAzimuth2();
                UpdateCompass();
                break;
                case SensorType.Orientation:
                // The orientation sensor's first value is already an azimuth in degrees, so it
                // needs no conversion.
                _azimuth = e.Values[0];
                UpdateCompass();
                break;
            }
        }
    }
}
