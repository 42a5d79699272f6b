/*
 * Shows a read-only dialog with the DialogAbbreviations layout. Because the dialog is not
 * cancelable, the empty Close handler is the only way to dismiss it. Show uses the type name as
 * the fragment tag and always returns true.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Fragment = Android.Support.V4.App.DialogFragment;

namespace Cysalix.Dialogs
{
	internal sealed class AbbreviationsDialog : Fragment {

		public static bool Show(FragmentActivity activity) {
			var dlg = new AbbreviationsDialog();
			dlg.Show(activity.SupportFragmentManager, typeof(AbbreviationsDialog).Name);
			return true;
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState) {
			var v = Activity.LayoutInflater.Inflate(Resource.Layout.DialogAbbreviations, null);
			return new AlertDialog.Builder(Activity)
				.SetIcon(Resource.Drawable.EnumerationOutline)
				.SetTitle(Resource.String.AbbreviationsDialog_Title)
				.SetView(v)
				// Using ourself as listener prevents disposing on clicking, so we just leave it empty
				.SetNegativeButton(Resource.String.Close, delegate { })
				.SetCancelable(false)
				.Create();
		}
	}
}
