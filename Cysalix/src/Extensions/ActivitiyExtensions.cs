/*
 * Builds and shows modal error dialogs from an activity. A shared builder sets the icon, the title
 * and a plain text view as the body. Both ShowDangerDialog overloads end in the string version,
 * which adds an OK button and shows the dialog at once.
 */
using System;
using Android.App;
using Android.Content;
using Android.Widget;

namespace Cysalix.Extensions
{
    internal static class ActivitiyExtensions
    {
        /// <summary>
        /// The text goes into a new TextView rather than SetMessage. The builder is returned
        /// unbuilt so callers can add their own buttons.
        /// </summary>
        private static AlertDialog.Builder CreateBuilder(Activity activity, int iconId, int titleId, string text)
        {
            var builder =
                new AlertDialog.Builder(activity)
                    .SetIcon(iconId)
                    .SetTitle(titleId)
                    .SetView(new TextView(activity) { Text = text })
                    .SetCancelable(false);

            return builder;
        }

        public static void ShowDangerDialog(this Activity activity, int titleId, string text)
        {
            var dialog =
                CreateBuilder(activity, Resource.Drawable.error, titleId, text)
                    .SetNegativeButton(
                        Resource.String.ok, (s, ea) => { })
                    .SetCancelable(false)
                    .Create();

            dialog.Show();
        }

        /// <summary>
        /// Resolves the string resource through the activity first, then delegates to the string
        /// overload.
        /// </summary>
        public static void ShowDangerDialog(this Activity activity, int titleId, int textId)
        {
            var text = activity.Resources.GetString(textId);
            ActivitiyExtensions.ShowDangerDialog(activity, titleId, text);
        }
    }
}
