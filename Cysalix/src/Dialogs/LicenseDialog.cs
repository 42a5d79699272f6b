/*
 * Opens the license and about dialog, showing the app name, version name and version code, either
 * as a plain viewer or as an accept/decline gate. A static flag keeps a second copy from opening
 * while one is visible.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text.Method;
using Fragment = Android.Support.V4.App.DialogFragment;

namespace Cysalix.Dialogs
{
	internal static class LicenseDialog {
		/// <summary>
		/// Cleared only inside the button handlers. Since the dialog is not cancelable, one of
		/// those buttons is the only way to close it and reset the flag.
		/// </summary>
		static bool _isShowing;

		public static bool Show(Activity activity, bool useAcceptDeclineButtons = false) {
			if (!_isShowing) {
				_isShowing = true;
				var v = activity.LayoutInflater.Inflate(Resource.Layout.DialogLicense, null);
				var tv = v.FindViewById<Android.Widget.TextView>(Resource.Id.TextViewLicense_LicenseTextView);
				tv.Text = string.Format("{0} {1} ({2})", AppHelper.ApplicationName, AppHelper.VersionName, AppHelper.VersionCode);

				int[] ids = new[] {			
					Resource.Id.TextViewAbout_LinkTextView,					
				};
				// Setting LinkMovementMethod makes the links in these text views clickable.
				Array.ForEach(ids, id => v.FindViewById<Android.Widget.TextView>(id).MovementMethod = LinkMovementMethod.Instance);

				var dlgBldr = new AlertDialog.Builder(activity)
					.SetIcon(Resource.Drawable.Copyright)
					.SetTitle(Resource.String.LicenseDialog_Title)
					.SetView(v)
					.SetCancelable(false);

				AlertDialog dlg;
				if (useAcceptDeclineButtons) {
					// Using ourself as listener prevents disposing on clicking
					dlg = dlgBldr
						.SetNegativeButton(Resource.String.Decline, (s, ea) => { _isShowing = false; activity.MoveTaskToBack(false);})
						.SetPositiveButton(Resource.String.Accept, (s, ea) => { _isShowing = false; AppHelper.Settings.IsLicenseAccepted = true; })
						.Create();
				}
				else {
					// Using ourself as listener prevents disposing on clicking
					dlg = dlgBldr
						.SetNegativeButton(Resource.String.Close, (s, ea) => { _isShowing = false; })
						.Create();
				}
				dlg.Show();
			}
			// Returns true even when the call is ignored because a dialog is already showing.
			return true;
		}

    }
}
