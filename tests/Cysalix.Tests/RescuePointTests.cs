/*
 * Steps from the cut page to the rescue-point screens. It stores one order per point, picks the
 * working area and feeds fake positions through the GPS test provider and compass readings through
 * the sensor manager. It then checks list order and distances, the contact on the details screen,
 * the map page and its wake lock, and the pilot's needles and details dialog. The fixed fix time
 * keeps the expected magnetic declination reproducible, and Loc strips a point to bare coordinates
 * so distances and bearings are computed as the app would.
 */
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Hardware;
using Android.Locations;
using Android.Views;
using Android.Widget;
using Cysalix.Activities.Emergency;
using Cysalix.Data;
using Cysalix.Views;
using Xunit;

namespace Cysalix.Tests
{
    /// <summary>
    /// The cut page's rescue-points button, after the working-area selection: the list
    /// with GPS distances, the details with contacts, the map and the pilot.
    /// </summary>
    public class RescuePointTests : HostTest
    {
        static Activity Current => AndroidHost.CurrentActivity;

        /// <summary>
        /// Formats a string resource with Java object arguments, as the activities do.
        /// </summary>
        static string S(int id, params Java.Lang.Object[] args) => Current.Resources.GetString(id, args);

        static LocationManager Gps => (LocationManager)Application.Context.GetSystemService(Context.LocationService);

        static readonly long FixTime = new DateTimeOffset(2024, 5, 6, 7, 8, 9, TimeSpan.Zero).ToUnixTimeMilliseconds();

        /// <summary>
        /// Altitude 480.7 and accuracy 8.5 come back on screen as "480 m" and "8 m".
        /// </summary>
        static Location Fix(double lat, double lon) => new Location("gps") { Latitude = lat, Longitude = lon, Altitude = 480.7, Accuracy = 8.5f, Time = FixTime };

        static Location Loc(RescuePoint rp) => new Location("gps") { Latitude = rp.Lat, Longitude = rp.Long };

        static string Text(View v, int id) => v.FindViewById<TextView>(id).Text;

        static string Text(Activity a, int id) => a.FindViewById<TextView>(id).Text;

        /// <summary>
        /// One order position per rescue point in the same working area; starts the app, accepts
        /// the licence, taps the rescue-points button and picks the working area.
        /// </summary>
        ShowRescuePointsActivity ShowRescuePoints(params RescuePoint[] points)
        {
            foreach (var rp in points) TestData.Save(TestData.OrderPosition(rescuePoint: rp), DataDir);
            Start();
            Current.FindViewById<Button>(Resource.Id.showRescuePointsButton).PerformClick();
            ((ListView)AndroidHost.Dialogs.Last().ContentView).PerformItemClick(null, 1, 1);
            return Assert.IsType<ShowRescuePointsActivity>(Current);
        }

        ShowRescuePointsActivity ShowAndAcceptDisclaimer(params RescuePoint[] points)
        {
            var activity = ShowRescuePoints(points);
            // With coordinates present, the GPS disclaimer is the only dialog; its Negative button
            // acknowledges it.
            var disclaimer = (AlertDialog)Assert.Single(AndroidHost.Dialogs);
            Assert.Equal(S(Resource.String.DisclaimerForGps), ((TextView)disclaimer.ContentView).Text);
            disclaimer.GetButton((int)DialogButtonType.Negative).PerformClick();
            return activity;
        }

        // The text is the format filled with the current time (DateTime.ToLongTimeString).
        static void AssertNow(int formatId, string shown)
        {
            // Filling the format with "|" and splitting gives the text before and after the time.
            // For a result "A|B", a shown "A10:15:00B" leaves "10:15:00" to parse, which must lie
            // from 1 s ahead to 5 s behind now.
            var parts = S(formatId, "|").Split('|');
            var time = DateTime.Parse(shown.Substring(parts[0].Length, shown.Length - parts[0].Length - parts[1].Length));
            Assert.InRange((DateTime.Now - time).TotalSeconds, -1, 5);
        }

        static string[] Rows(ListView list, int id) =>
            Enumerable.Range(0, list.ChildCount).Select(i => list.GetChildAt(i).FindViewById<TextView>(id)).Select(t => t.Visibility == ViewStates.Visible ? t.Text : null).ToArray();

        [Fact]
        public void List_IsOrderedByGpsFix_PointWithoutCoordinatesLast()
        {
            // The default point is AB12-345; 0/0 stands for no coordinates.
            RescuePoint near = TestData.RescuePoint("AC01-007", 48.6000, 9.1200), far = TestData.RescuePoint(),
                        none = TestData.RescuePoint("AB12-100", 0, 0);
            var activity = ShowAndAcceptDisclaimer(far, near, none);
            var list = activity.FindViewById<ListView>(Resource.Id.listViewRescuePoints);
            var stamp = activity.FindViewById<TextView>(Resource.Id.textViewLastUpdateTime);
            var button = activity.FindViewById<Button>(Resource.Id.buttonEvaluateDistancesViaGps);
            // By district, then number.
            Assert.Equal(new[] { "AB12-100", "AB12-345", "AC01-007" }, Rows(list, Resource.Id.RescuePointID).Select(t => t.Split(' ')[0]));
            Assert.Equal(S(Resource.String.TimeUpdateStamp, "--:--:--"), stamp.Text);

            button.PerformClick();
            Assert.Equal(S(Resource.String.DisableGPSTesting), button.Text);
            Assert.Equal(S(Resource.String.ActivatingGps), AndroidHost.Toasts.Last());
            // This fix is about 0.001° from near, so near moves to the top, far follows and the
            // point without coordinates drops to the end.
            var fix = Fix(48.6010, 9.1210);
            Gps.SetTestProviderLocation("gps", fix);

            Assert.Equal(new[] { "AC01-007", "AB12-345", "AB12-100" }, Rows(list, Resource.Id.RescuePointID).Select(t => t.Split(' ')[0]));
            // Distances are the fix's distance in metres truncated to int; the point without
            // coordinates shows none.
            Assert.Equal(new[] { "Entfernung: " + S(Resource.String.ApproxXMeters, (int)fix.DistanceTo(Loc(near))),
                                 "Entfernung: " + S(Resource.String.ApproxXMeters, (int)fix.DistanceTo(Loc(far))), null },
                         Rows(list, Resource.Id.RescuePointCoarseDistance));
            AssertNow(Resource.String.TimeUpdateStamp, stamp.Text);
            Assert.Equal(S(Resource.String.GpsFixObtained), AndroidHost.Toasts.Last());

            // The second tap stops locating: later fixes no longer reorder the list.
            button.PerformClick();
            Assert.Equal(S(Resource.String.EnableGPSTesting), button.Text);
            Assert.Equal(S(Resource.String.DeactivatingGps), AndroidHost.Toasts.Last());
            // A fix at far's position would put far first if locating were still running.
            Gps.SetTestProviderLocation("gps", Fix(far.Lat, far.Long));
            Assert.Equal("AC01-007", Rows(list, Resource.Id.RescuePointID)[0].Split(' ')[0]);
        }

        DetailedRescuePointInfoActivity ShowDetails(RescuePoint rp)
        {
            var list = ShowAndAcceptDisclaimer(rp).FindViewById<ListView>(Resource.Id.listViewRescuePoints);
            // Opens the only row, the single point saved.
            list.PerformItemClick(list.GetChildAt(0), 0, 0);
            return Assert.IsType<DetailedRescuePointInfoActivity>(Current);
        }

        [Fact]
        public void Details_ShowPointAndDefaultContact_DialStartsCall()
        {
            var details = ShowDetails(TestData.RescuePoint());
            Assert.Equal("AB12-345 - Parkplatz Kälberstelle", Text(details, Resource.Id.rescuePointIdAndDescriptionTextView));
            Assert.Equal(ViewStates.Visible, details.FindViewById<ImageButton>(Resource.Id.showMapImageButton).Visibility);
            Assert.Equal(ViewStates.Visible, details.FindViewById<ImageButton>(Resource.Id.showPilotImageButton).Visibility);
            // The list passes no contacts, so the emergency call stands in.
            var contacts = details.FindViewById<ViewGroup>(Resource.Id.emergencyDetailsFragmentContainer);
            // A single contact view, whose second child is the dial button.
            Assert.Equal(1, contacts.ChildCount);
            var contact = (ViewGroup)contacts.GetChildAt(0);
            Assert.Equal(Contact.Default.Name, Text(contact, Resource.Id.contactname));
            var dial = (Button)contact.GetChildAt(1);
            Assert.Equal("112", dial.Text);

            dial.PerformClick();
            var call = AndroidHost.StartedIntents.Last();
            // The dial button starts a direct call intent to tel:112.
            Assert.Equal(Intent.ActionCall, call.Action);
            Assert.Equal("tel:112", call.Data.ToString());
        }

        [Fact]
        public void Map_FillsPageUnpacksFiles_FirstFixShowsToast()
        {
            ShowDetails(TestData.RescuePoint()).FindViewById<ImageButton>(Resource.Id.showMapImageButton).PerformClick();
            var map = Assert.IsType<MapActivity>(Current);
            var web = map.FindViewById<Android.Webkit.WebView>(Resource.Id.webview_Map);
            string temp = Path.Combine(CysalixDir, "Temp");

            // "[[" must not remain in the loaded HTML; the title and centre come from the point,
            // and the script and icons are referenced from Temp.
            Assert.DoesNotContain("[[", web.LoadedData);
            Assert.Contains("<title>AB12-345</title>", web.LoadedData);
            Assert.Contains($"file://{temp}/OpenLayers_Reduced/OpenLayers.js", web.LoadedData);
            Assert.Contains("lonLat(9.0951, 48.5912)", web.LoadedData);
            Assert.Contains($"icon(\"{temp}/location_pin.png\")", web.LoadedData);
            // Each file the page needs is unpacked into Temp and isn't empty.
            foreach (var file in new[] { "rescue_point_framed.png", "location_pin.png", "Target1.png", "OpenLayers_Reduced/OpenLayers.js" })
                Assert.True(new FileInfo(Path.Combine(temp, file)).Length > 0, file);

            // The page's first fix calls FirstGpsFix.sendNotification, as the WebView would.
            var listener = web.JavascriptInterfaces["FirstGpsFix"];
            // Finds the interface method exported as sendNotification and calls it with a Java
            // string, the way page script would.
            listener.GetType().GetMethods().Single(m => m.GetCustomAttributes(typeof(Java.Interop.ExportAttribute), false)
                                                          .Any(a => ((Java.Interop.ExportAttribute)a).Name == "sendNotification"))
                    .Invoke(listener, new object[] { new Java.Lang.String("GPS fix") });
            Assert.Equal(S(Resource.String.GpsHasFirstFix), AndroidHost.Toasts.Last());

            // The screen-dim wake lock is held only while the map is in front.
            var wakeLock = (Android.OS.PowerManager.WakeLock)typeof(MapActivity)
                .GetField("_wakeLock", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(map);
            // Sending the task back releases the lock, returning takes it again, and Back releases
            // it for good.
            map.MoveTaskToBack(true);
            Assert.False(wakeLock.IsHeld);
            AndroidHost.ReturnToTask();
            Assert.True(wakeLock.IsHeld);
            AndroidHost.PressBack();
            Assert.False(wakeLock.IsHeld);
        }

        [Fact]
        public void Pilot_ShowsDistanceAndTurnsNeedles_DetailsDialogShowsFix()
        {
            var rp = TestData.RescuePoint();
            ShowDetails(rp).FindViewById<ImageButton>(Resource.Id.showPilotImageButton).PerformClick();
            var pilot = Assert.IsType<PilotActivity>(Current);
            var compass = pilot.FindViewById<CompassView>(Resource.Id.compassview_pilot);
            // The needle keys are a private nested enum, so they are fetched by name and parsed
            // for the compass indexer.
            var keys = typeof(PilotActivity).GetNestedType("IndicatorKey", System.Reflection.BindingFlags.NonPublic);
            CompassView.CompassIndicator Needle(string key) => compass[Enum.Parse(keys, key)];

            var fix = Fix(48.6000, 9.0800);
            Gps.SetTestProviderLocation("gps", fix);
            ((SensorManager)Application.Context.GetSystemService(Context.SensorService)).DeliverSensorEvent(SensorType.Orientation, 30f, 0f, 0f);

            Assert.Equal(S(Resource.String.UnitMetersDistanceFormat, (int)fix.DistanceTo(Loc(rp))), Text(pilot, Resource.Id.textview_pilot_distance));
            Assert.Equal("8 m", Text(pilot, Resource.Id.textview_pilot_accuracy));
            // The time of the fix, also after later sensor events.
            Assert.Equal(S(Resource.String.UnitTimeLastPositionFix, DateTimeOffset.FromUnixTimeMilliseconds(FixTime).LocalDateTime.ToLongTimeString()),
                         Text(pilot, Resource.Id.textview_pilot_lastfix));
            Assert.Equal(S(Resource.String.GpsHasFirstFix), AndroidHost.Toasts.Last());
            // Declination is computed from the fix's position, altitude and time; bearing runs
            // from the fix to the point.
            float declination = new GeomagneticField(48.6f, 9.08f, 480.7f, FixTime).Declination, bearing = fix.BearingTo(Loc(rp));
            // The magnetic needle shows the raw azimuth, the geographic one adds declination, and
            // the pilot needle also subtracts the bearing; the last two are compared to 3
            // decimals.
            Assert.Equal(30f, Needle("Magnetic").Direction);
            Assert.Equal(30f + declination, Needle("Geographic").Direction, 3);
            Assert.Equal(30f + declination - bearing, Needle("Pilot").Direction, 3);
            Assert.Equal(Android.Graphics.Color.Red, Needle("Geographic").Paint.Color);
            Assert.Equal(S(Resource.String.North), Needle("Geographic").Text);
            Assert.Equal(Android.Graphics.Color.Yellow, Needle("Pilot").Paint.Color);

            // A second tap while it is shown stacks no second dialog.
            var details = pilot.FindViewById<Button>(Resource.Id.button_Pilot_Satellites);
            details.PerformClick();
            details.PerformClick();
            var dialog = (AlertDialog)Assert.Single(AndroidHost.Dialogs);
            // The fix is sent again so the open dialog fills in its values.
            Gps.SetTestProviderLocation("gps", fix);
            Assert.Equal(S(Resource.String.NavigationDetailsDialog_LocationTextView, 48.6, 9.08), Text(dialog.ContentView, Resource.Id.TextViewNavigationDetails_LocationTextView));
            Assert.Equal(S(Resource.String.NavigationDetailsDialog_DeclinationTextView, declination), Text(dialog.ContentView, Resource.Id.TextViewNavigationDetails_DeclinationTextView));
            Assert.Equal(S(Resource.String.NavigationDetailsDialog_DeclinationTextView, bearing), Text(dialog.ContentView, Resource.Id.TextViewNavigationDetails_BearingTextView));
            Assert.Equal("480 m", Text(dialog.ContentView, Resource.Id.TextViewNavigationDetails_HeightTextView));
            // Once closed, the button shows it again.
            dialog.GetButton((int)DialogButtonType.Negative).PerformClick();
            Assert.Empty(AndroidHost.Dialogs);
            details.PerformClick();
            Assert.Single(AndroidHost.Dialogs);

            // Location switched off while the pilot is in the background: it resumes without a provider.
            pilot.MoveTaskToBack(true);
            // Disabling the provider while in the background must still let the same pilot resume.
            Gps.SetTestProviderEnabled("gps", false);
            AndroidHost.ReturnToTask();
            Assert.Same(pilot, Current);
        }

        [Fact]
        public void GpsOff_ListButtonAndPilotOpenLocationSettings()
        {
            var details = ShowDetails(TestData.RescuePoint());
            // With GPS off, the pilot button stays on details, opens the location settings and
            // shows a toast.
            Gps.SetTestProviderEnabled("gps", false);
            details.FindViewById<ImageButton>(Resource.Id.showPilotImageButton).PerformClick();
            Assert.Same(details, Current);
            Assert.Equal(Android.Provider.Settings.ActionLocationSourceSettings, AndroidHost.StartedIntents.Last().Action);
            Assert.Equal(S(Resource.String.GpsHasToBeActivated), AndroidHost.Toasts.Last());

            AndroidHost.PressBack();
            var button = Current.FindViewById<Button>(Resource.Id.buttonEvaluateDistancesViaGps);
            // Clearing the log lets Assert.Single prove the list button started exactly one
            // intent.
            AndroidHost.StartedIntents.Clear();
            button.PerformClick();
            Assert.Equal(Android.Provider.Settings.ActionLocationSourceSettings, Assert.Single(AndroidHost.StartedIntents).Action);
            Assert.Equal(S(Resource.String.gps_disabled_on_gui), AndroidHost.Toasts.Last());
            // The button keeps its Enable text, since locating didn't start.
            Assert.Equal(S(Resource.String.EnableGPSTesting), button.Text);
        }

        [Fact]
        public void NoCoordinates_DisablesGpsButton_HidesMapAndPilot()
        {
            // A point without coordinates shows no disclaimer and disables the GPS button.
            var activity = ShowRescuePoints(TestData.RescuePoint(lat: 0, lon: 0));
            Assert.Empty(AndroidHost.Dialogs);
            Assert.False(activity.FindViewById<Button>(Resource.Id.buttonEvaluateDistancesViaGps).Enabled);

            var list = activity.FindViewById<ListView>(Resource.Id.listViewRescuePoints);
            list.PerformItemClick(list.GetChildAt(0), 0, 0);
            // On its details screen the map and pilot buttons are gone.
            Assert.Equal(ViewStates.Gone, Current.FindViewById<ImageButton>(Resource.Id.showMapImageButton).Visibility);
            Assert.Equal(ViewStates.Gone, Current.FindViewById<ImageButton>(Resource.Id.showPilotImageButton).Visibility);
        }
    }
}
