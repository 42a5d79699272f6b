/*
 * Shows one rescue point and its emergency contacts, both passed in through the starting intent as
 * serialized strings keyed by type name. OnCreate reads the point and the contact list, adds one
 * contact fragment per contact, and fills the heading text. It then either wires the pilot and map
 * buttons or hides them when the point has no valid coordinates. Both button handlers capture the
 * deserialized point and pass it on, serialized again, to the activity they start.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Cysalix.Data;
using Cysalix.Data.Extensions;
using System.Linq;
using Cysalix.Fragments.Emergency;
using Android.Content.PM;

namespace Cysalix.Activities.Emergency {
    [Activity(Label = "@string/Emergency", Icon = "@drawable/rescue_point", ScreenOrientation = ScreenOrientation.Portrait)]
    sealed class DetailedRescuePointInfoActivity : FragmentActivity {

        /// <summary>
        /// Each of these properties looks its view up again on every access, so they only work
        /// after SetContentView has run in OnCreate.
        /// </summary>
        TextView RescuePointIdAndDescriptionTextView { get { return FindViewById<TextView>(Resource.Id.rescuePointIdAndDescriptionTextView); } }
        ImageButton ShowMapImageButton { get { return FindViewById<ImageButton>(Resource.Id.showMapImageButton); } }
        ImageButton ShowPilotImageButton { get { return FindViewById<ImageButton>(Resource.Id.showPilotImageButton); } }


        protected override void OnCreate(Bundle bundle) {
            try {
                base.OnCreate(bundle);

                SetContentView(Resource.Layout.DetailedRescuePointInfo);

                // The caller must supply the rescue point under the RescuePoint type name; an
                // exception here is caught by the outer handler, logged and shown as a toast.
                var rescuePoint = RescuePoint.Deserialize(Intent.GetStringExtra(typeof(RescuePoint).Name));
                // A missing contacts extra becomes an empty array instead of null, which then
                // falls back to the single default contact, so at least one fragment is added.
                var contacts = (from s in Intent.GetStringArrayExtra(typeof(Contacts).Name) ?? new string[] { } select Contact.Deserialize(s)).ToArray();
                if (contacts.Length == 0) {
                    contacts = new[] { Contact.Default };
                }

                // All contact fragments go into the same container in one transaction, in the
                // order the contacts arrived.
                var fragTransaction = SupportFragmentManager.BeginTransaction();
                foreach (var contact in contacts) {
                    fragTransaction.Add(Resource.Id.emergencyDetailsFragmentContainer, ContactFragment.NewInstance(contact));
                }
                fragTransaction.Commit();

                RescuePointIdAndDescriptionTextView.Text = rescuePoint.ToFormattedIdDescriptionString();

                // Without valid coordinates neither navigation target can be used, so both buttons
                // are hidden instead of wired.
                if (rescuePoint.HasValidGeoCoordinates) {
                    ShowPilotImageButton.Click += (sender, e) => {
                        try {
                            Intent intent;
                            // When GPS is off the user is sent to the system location settings
                            // instead of the pilot screen and has to tap again after turning it
                            // on.
                            if (AppHelper.IsGpsActivated) {
                                intent = new Intent(this, typeof(PilotActivity)).PutExtra(typeof(RescuePoint).Name, rescuePoint.Serialize());
                            }
                            else {
                                Toast.MakeText(this, Resource.String.GpsHasToBeActivated, ToastLength.Long).Show();
                                intent = new Intent(Android.Provider.Settings.ActionLocationSourceSettings);
                            }

                            StartActivity(intent);
                        }
                        catch (Exception ex) {
                            AppHelper.Log.Error(ex.Message);
                            Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
                        }
                    };

                    // Checks run in order: no network only shows a message, then missing GPS opens
                    // the location settings, and the map activity starts only when both are
                    // available.
                    ShowMapImageButton.Click += (sender, e) => {
                        try {
                            ShowMapImageButton.Clickable = false; // Try to avoid multiple touches that could open multiple activities.
                            if (!AppHelper.IsOnline) {
                                Toast.MakeText(this, Resource.String.NetworkHasToBeConnected, ToastLength.Long).Show();
                            }
                            else if (!AppHelper.IsGpsActivated) {
                                Toast.MakeText(this, Resource.String.GpsHasToBeActivated, ToastLength.Long).Show();
                                var intent = new Intent(Android.Provider.Settings.ActionLocationSourceSettings);
                                StartActivity(intent);
                            }
                            else {
                                var intent = new Intent(this, typeof(MapActivity)).PutExtra(typeof(RescuePoint).Name, rescuePoint.Serialize());
                                StartActivity(intent);
                            }
                        }
                        catch (Exception ex) {
                            AppHelper.Log.Error(ex.Message);
                            Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
                        }
                        finally {
                            // Re-enabled in finally so that an exception or a message-only branch
                            // does not leave the button unclickable.
                            ShowMapImageButton.Clickable = true;
                        }
                    };
                }
                else {
                    ShowPilotImageButton.Visibility = ViewStates.Gone;
                    ShowMapImageButton.Visibility = ViewStates.Gone;
                }
            }
            catch (Exception ex) {
                AppHelper.Log.Error(ex.Message);
                Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
            }
        }
    }
}
