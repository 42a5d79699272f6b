/*
 * A cancelable dialog that shows navigation figures. OnCreateDialog caches the four text views,
 * and Update later fills them with formatted location, declination, bearing and height values
 * supplied by the caller.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Widget;
using Fragment = Android.Support.V4.App.DialogFragment;

namespace Cysalix.Dialogs
{
	internal sealed class NavigationDetailsDialog : Fragment
	{
		/// <summary>
		/// These fields hold views from the inflated layout and stay null until OnCreateDialog has
		/// run.
		/// </summary>
		TextView _locationTextView;
		TextView _declinationTextView;
		TextView _bearingTextView;
		TextView _heightTextView;

		public override Dialog OnCreateDialog(Bundle savedInstanceState) {
			var v = Activity.LayoutInflater.Inflate(Resource.Layout.DialogNavigationDetails, null);
			_locationTextView = v.FindViewById<TextView>(Resource.Id.TextViewNavigationDetails_LocationTextView);
			_declinationTextView = v.FindViewById<TextView>(Resource.Id.TextViewNavigationDetails_DeclinationTextView);
			_bearingTextView = v.FindViewById<TextView>(Resource.Id.TextViewNavigationDetails_BearingTextView);
			_heightTextView = v.FindViewById<TextView>(Resource.Id.TextViewNavigationDetails_HeightTextView);
			var dlg = new AlertDialog.Builder(Activity)
				.SetTitle(Resource.String.NavigationDetailsDialog_Title)
				.SetView(v)
				// Using ourself as listener prevents disposing on clicking, so we just leave it empty
				.SetNegativeButton(Resource.String.Close, delegate { })
				.SetCancelable(true)
				.Create();
			return dlg;
		}

		public void Update(Android.Locations.Location location, float declination, float bearing) {
			// Checking Dialog keeps Update from touching the cached text views before the dialog
			// has been created.
			if(Dialog != null) {
				_locationTextView.Text = Resources.GetString(Resource.String.NavigationDetailsDialog_LocationTextView, location.Latitude, location.Longitude);
				_declinationTextView.Text = Resources.GetString(Resource.String.NavigationDetailsDialog_DeclinationTextView, declination);
				_bearingTextView.Text = Resources.GetString(Resource.String.NavigationDetailsDialog_DeclinationTextView, bearing);
				// The int cast truncates the altitude toward zero, so 412.8 m is shown as 412.
				_heightTextView.Text = Resources.GetString(Resource.String.NavigationDetailsDialog_HeightTextView, (int)location.Altitude);
			}
		}
	}
}
