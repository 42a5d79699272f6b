/*
 * Extension that places an image above the text of one of an alert dialog's buttons and returns
 * the dialog for chaining.
 */
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Widget;

namespace Util.M4A.Extensions
{
    internal static class AlertDialogExtensions
    {
        public static AlertDialog SetButtonImage(this AlertDialog dialog, DialogButtonType whichButton, Drawable image)
        {
            // The buttons exist only once the dialog is shown, so the image is applied in the show
            // handler.
            dialog.ShowEvent += (sender, e) =>
                {
                    var button = (TextView)dialog.GetButton((int)whichButton);
                    button.SetCompoundDrawablesWithIntrinsicBounds(null, image, null, null);
                };
            return dialog;
        }
    }
}
