/*
 * Lets the user record where a cut happens by reading a GPS fix into the shared Input, and shows
 * the coordinates and accuracy. The evaluate button toggles location updates. If GPS is off, the
 * location settings screen opens, and updates start on return if GPS was switched on there. Every
 * fix is written to Input, and the first one more accurate than the configured tolerance stops
 * updates and signals success. Updates also stop when the fragment pauses. Stored coordinates can
 * be cleared after a confirmation, and because the step always counts as valid, recording a
 * location is optional.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Locations;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Widget;

using Cysalix.Data;
using Cysalix.Data.Extensions;

using Util.M4A.Extensions;

namespace Cysalix.Fragments.Work
{
    internal sealed class WoodCutStepLocationFragment : WoodCutStepFragmentBase, ILocationListener
    {
        /// <summary>
        /// Asks for fine accuracy at low power and allows providers that may incur cost;
        /// GetBestProvider chooses among providers matching these criteria.
        /// </summary>
        private readonly Criteria GpsCriteria = new Criteria { CostAllowed = true, Accuracy = Accuracy.Fine, PowerRequirement = Power.Low };

        private LocationManager _locationManager;
        /// <summary>
        /// True between RequestLocationUpdates and RemoveUpdates. It guards StartGps and StopGps,
        /// so the listener is registered at most once and removed only when registered.
        /// </summary>
        private bool _locatingIsRunning;
        /// <summary>
        /// Copied from the location label's own color during InitializeWith, and used while there
        /// is no fix or the fix is too inaccurate.
        /// </summary>
        private Color _locationNotSetTextColor;
        private Color _locationSetTextColor;

        #region PROPERTIES

        private Button EvaluateLocationViaGpsButton { get { return this.View.FindViewById<Button>(Resource.Id.evaluateLocationViaGpsButton); } }

        private TextView LocationTextView { get { return this.View.FindViewById<TextView>(Resource.Id.locationTextView); } }

        private TextView AccuracyTextView { get { return this.View.FindViewById<TextView>(Resource.Id.accuracyTextView); } }

        private Button DeleteLocationDataButton { get { return this.View.FindViewById<Button>(Resource.Id.deleteLocationDataButton); } }

        public override bool HasValidInput { get { return true; } }

        private bool IsGpsEnabled
        {
            get { return this._locationManager.IsProviderEnabled(LocationManager.GpsProvider); }
        }
        #endregion

        #region METHODS

        private void UpdateLocationAndAccuracyTextViews(Location location)
        {
            // Both labels turn to the active color only for a fix whose accuracy radius is below
            // the tolerance. With a tolerance of 10, a 12.5 m fix keeps the not-set color, while
            // an 8 m fix switches to active.
            if (location != null && location.Accuracy < AppHelper.Settings.GpsAccuracyTolerance)
            {
                this.LocationTextView.SetTextColor(this._locationSetTextColor);
                this.AccuracyTextView.SetTextColor(this._locationSetTextColor);
            }

            else
            {
                this.LocationTextView.SetTextColor(this._locationNotSetTextColor);
                this.AccuracyTextView.SetTextColor(this._locationNotSetTextColor);
            }
        }

        private void UpdateDeleteLocationDataButtonVisibility()
        {
            // Hidden while updates run and whenever Input holds no valid coordinates to delete.
            if (this._locatingIsRunning || !this.Input.HasValidGeoCoordinates)
            {
                this.DeleteLocationDataButton.Visibility = ViewStates.Gone;
            }
            else
            {
                this.DeleteLocationDataButton.Visibility = ViewStates.Visible;
            }
        }

        private void EnableGps()
        {
            Toast.MakeText(this.Activity, Resource.String.step_wood_cut_location_toast_gpsNotAvailable, ToastLength.Long).Show();

            var controlPanelIntent = new Intent(Settings.ActionLocationSourceSettings);
            // Request code 1 is matched in OnActivityResult, which starts locating if GPS has been
            // switched on by then.
            this.StartActivityForResult(controlPanelIntent, 0x1);
        }

        private void StartGps()
        {
            if (!this._locatingIsRunning)
            {
                // Passing true limits the choice to providers that are currently enabled.
                var provider = this._locationManager.GetBestProvider(this.GpsCriteria, true);
                // Asks for updates at most every 250 ms and only after at least 1 m of movement,
                // with this fragment as the listener.
                this._locationManager.RequestLocationUpdates(provider, 250L, 1f, this);
                this._locatingIsRunning = true;

                this.EvaluateLocationViaGpsButton.Text = this.Resources.GetString(Resource.String.step_wood_cut_location_button_stopEvaluateLocationViaGps);

                this.UpdateDeleteLocationDataButtonVisibility();
            }
        }

        private void StopGps()
        {
            if (this._locatingIsRunning)
            {
                this._locationManager.RemoveUpdates(this);
                this._locatingIsRunning = false;

                this.EvaluateLocationViaGpsButton.Text = this.Resources.GetString(Resource.String.step_wood_cut_location_button_evaluateLocationViaGps);

                this.UpdateDeleteLocationDataButtonVisibility();
            }
        }

        private void SetLocation(Location location)
        {
            if (location != null)
            {
                this.Input.Lat = location.Latitude;
                this.Input.Long = location.Longitude;
                // Accuracy is rounded up to whole meters, so 4.2 is stored as 5 and the stored
                // value never understates the reported error.
                this.Input.Accuracy = (int)Math.Ceiling(location.Accuracy);

                this.LocationTextView.Text = this.Resources.GetString(Resource.String.step_wood_cut_location_label_location, this.Input.Lat, this.Input.Long);
                this.AccuracyTextView.Text = this.Resources.GetString(Resource.String.step_wood_cut_location_label_gpsAccuracy, this.Input.Accuracy);
            }
            else
            {
                // A null location resets the stored coordinates and accuracy to 0 and shows dashes
                // in both labels.
                this.Input.Lat = 0;
                this.Input.Long = 0;
                this.Input.Accuracy = 0;

                this.LocationTextView.Text = "- / -";
                this.AccuracyTextView.Text = "-";
            }

            this.UpdateLocationAndAccuracyTextViews(location);

            // Raised even though HasValidInput is always true, so the footer re-checks its buttons
            // after each change.
            this.OnHasValidInputChanged();
        }

        public void FindLocation()
        {
            if (!this._locatingIsRunning)
            {
                if (this.IsGpsEnabled)
                {
                    this.StartGps();
                }
                else
                {
                    this.EnableGps();
                }
            }
        }
        #endregion

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = inflater.Inflate(Resource.Layout.fragment_step_wood_cut_location, container, false);
            return view;
        }

        public override void OnPause()
        {
            base.OnPause();
            // Removing the listener here stops updates while the fragment is paused; locating does
            // not restart on resume until the user presses the button again.
            this.StopGps();
        }

        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            switch (requestCode)
            {
                case 0x1:
                    // resultCode is ignored; the GPS provider state is read again directly to
                    // decide whether to start.
                    if (this.IsGpsEnabled)
                    {
                        this.StartGps();
                    }

                    break;
            }
        }

        /// <summary>
        /// Must run after the view exists and the fragment is attached, because it reads views,
        /// resources and the activity's LocationManager. Each call attaches the click handlers
        /// again.
        /// </summary>
        public override void InitializeWith(Input input)
        {
            base.InitializeWith(input);

            this._locationNotSetTextColor = new Color(this.LocationTextView.CurrentTextColor);
            this._locationSetTextColor = this.Resources.GetColor(Resource.Color.text_foreground_active);
            this._locationManager = (LocationManager)this.Activity.GetSystemService(Context.LocationService);

            // Coordinates already stored in Input are displayed first, with colors chosen by their
            // accuracy.
            if (this.Input.HasValidGeoCoordinates)
            {
                var location = this.Input.GetGpsLocation();
                this.SetLocation(location);
            }

            this.UpdateDeleteLocationDataButtonVisibility();

            // The same button starts locating when idle, or opens GPS settings if GPS is off, and
            // stops locating while updates run.
            this.EvaluateLocationViaGpsButton.Click += (s, ea) =>
            {
                if (!this._locatingIsRunning)
                {
                    this.FindLocation();
                }
                else
                {
                    this.StopGps();
                }
            };
            // Deleting requires confirmation in a dialog that cannot be cancelled by back or
            // outside taps. Only Yes clears the location, and No just closes the dialog.
            this.DeleteLocationDataButton.Click += (s, ea) => new AlertDialog.Builder(this.Activity)
                .SetIcon(Resource.Drawable.ic_info)
                .SetTitle(Resource.String.dialog_title_info)
                .SetMessage(Resource.String.step_wood_cut_location_dialog_deleteGpsDataConfirmText)
                .SetPositiveButton(Resource.String.dialog_yes, (s2, ea2) =>
                {
                    this.SetLocation(null);
                    this.UpdateDeleteLocationDataButtonVisibility();
                })
                .SetNegativeButton(
                    Resource.String.dialog_no,
                    (s2, ea2) =>
                    {
                    })
                .SetCancelable(false)
                .Create()
                .SetButtonImage(DialogButtonType.Negative, this.Resources.GetDrawable(Resource.Drawable.ic_dialog_negative))
                .SetButtonImage(DialogButtonType.Positive, this.Resources.GetDrawable(Resource.Drawable.ic_dialog_positive))
                .Show();
        }

        #region ILocationListener

        /// <summary>
        /// Every fix is stored and shown even when inaccurate. Only a fix below the tolerance ends
        /// locating, tries to play the fix sound and shows a toast.
        /// </summary>
        public void OnLocationChanged(Location location)
        {
            this.SetLocation(location);
            if (location.Accuracy < AppHelper.Settings.GpsAccuracyTolerance)
            {
                this.StopGps();
                AppHelper.TryPlayNotificationSoundOnGpsFix();
                Toast.MakeText(this.Activity, Resource.String.step_wood_cut_location_toast_geoLocationAcquired, ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Provider changes need no handling here, because IsGpsEnabled is read again whenever
        /// locating is requested.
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
