/*
 * Shows the current user's name and lets the user change it. The name comes from the shared device
 * info. A long click opens an edit dialog, and a confirmed name that is not empty and differs from
 * the old one is saved and shown again. The text view is looked up from the fragment's view on
 * each access, so every member works only after OnCreateView has returned a view.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Cysalix.Extensions;

namespace Cysalix.Fragments
{
    internal sealed class CurrentUserFragment : Android.Support.V4.App.Fragment
    {
        private TextView UserTextView
        {
            get { return View.FindViewById<TextView>(Resource.Id.currentuser_usertextview); }
        }

        public void UpdateUserName()
        {
            // Without device info the field is cleared rather than left showing an old name.
            UserTextView.Text = AppHelper.DeviceInfo != null ? AppHelper.DeviceInfo.UserName : string.Empty;
        }

        /// <summary>
        /// Each call adds another handler, so calling this twice opens two dialogs per long click.
        /// </summary>
        public void RegisterLongClick()
        {
            UserTextView.LongClick +=
                (sender, e) =>
                    {
                        // With no device info the long click does nothing.
                        if (AppHelper.DeviceInfo != null)
                        {
                            // Starts with the current name so it can be edited rather than typed
                            // again.
                            var editText = new EditText(Activity) {Text = AppHelper.DeviceInfo.UserName};
                            editText.SetSingleLine();
                            editText.RequestFocus();

                            var dialog =
                                new AlertDialog.Builder(Activity)
                                    .SetIcon(Resource.Drawable.user)
                                    .SetTitle(Resource.String.user_change)
                                    .SetView(editText)
                                    .SetNegativeButton(
                                        Resource.String.cancel, (s, ea) => { })
                                    .SetPositiveButton(
                                        Resource.String.ok, (s, ea) =>
                                            {
                                                // Because of the trim, a name of only spaces counts
                                                // as empty, and a name with spaces around it is
                                                // stored without them.
                                                var text = editText.Text.Trim();

                                                if (text.Length == 0)
                                                {
                                                    // Shows the error after the edit dialog closes, and
                                                    // the name stays unchanged.
                                                    Activity.ShowDangerDialog(
                                                        Resource.String.error, Resource.String.user_change_error);

                                                    return;
                                                }

                                                // An unchanged name skips both the save and the
                                                // refresh.
                                                if (AppHelper.DeviceInfo.UserName != text)
                                                {
                                                    AppHelper.DeviceInfo.UserName = text;
                                                    AppHelper.DeviceInfo.Save();

                                                    UpdateUserName();
                                                }
                                            })
                                    .Create();

                            dialog.Show();
                        }
                    };
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // attachToRoot is false: the fragment manager adds the returned layout to the
            // container.
            var view = inflater.Inflate(Resource.Layout.currentuser, container, false);

            return view;
        }
    }
}
