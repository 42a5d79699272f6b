/*
 * Shows the about dialog. A static entry point puts a new fragment on the activity's support
 * fragment manager. When asked for its dialog, the fragment inflates the info layout, fills in the
 * version line and turns on link handling in the listed text views. It then wraps all of this in a
 * non-cancelable alert with a single close button.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;

namespace Cysalix.Dialogs
{
    internal sealed class InfoAboutDialog : Android.Support.V4.App.DialogFragment
    {
        public InfoAboutDialog()
        {}

        /// <summary>
        /// Returns true once the dialog is queued to show; the fragment tag is the class name.
        /// </summary>
        public static bool Show(FragmentActivity activity)
        {
            var dialog = new InfoAboutDialog();
            dialog.Show(activity.SupportFragmentManager, typeof(InfoAboutDialog).Name);

            return true;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // Inflated without a parent because AlertDialog takes the view through SetView.
            var view = Activity.LayoutInflater.Inflate(Resource.Layout.infoabout, null);

            var versionTextView = view.FindViewById<TextView>(Resource.Id.versionTextView);
            // Shows the application name, then the version name, then the version code in
            // parentheses, e.g. "Name 1.2 (12)".
            versionTextView.Text = String.Format("{0} {1} ({2})", AppHelper.ApplicationName, AppHelper.VersionName, AppHelper.VersionCode);

            var textViewIds = new[]
            {
                Resource.Id.licenseTextView,
                Resource.Id.extensionTextView1,
                Resource.Id.extensionTextView2,
                Resource.Id.imageTextView1,
                Resource.Id.imageTextView2,
                Resource.Id.imageTextView3,
                Resource.Id.imageTextView4,
                Resource.Id.imageTextView5,
                Resource.Id.imageTextView6,
            };

            // LinkMovementMethod makes links inside these texts respond to taps; without it the
            // links are shown but do nothing.
            Action<int> setLinkMethod = id =>
                view.FindViewById<TextView>(id).MovementMethod = Android.Text.Method.LinkMovementMethod.Instance;
            Array.ForEach(textViewIds, setLinkMethod);

            var dialog =
                new AlertDialog.Builder(Activity)
                    .SetIcon(Resource.Drawable.infoabout)
                    .SetTitle(Resource.String.info_about_title)
                    .SetView(view)
                    .SetNegativeButton(
                        Resource.String.close, (s, ea) => { })
                    .SetCancelable(false)
                    .Create();

            return dialog;
        }
    }
}
