// Stand-in for Android's API (Android.Widget.Toast, ToastLength): a shown toast's text is kept in AndroidHost.Toasts.
using Android.App;
using Android.Content;

namespace Android.Widget
{
    public enum ToastLength { Short = 0, Long = 1 }

    public partial class Toast : Java.Lang.Object
    {
        readonly string _text;

        Toast(string text) { _text = text; }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context.Resources.GetString(resId));

        public void Show() => AndroidHost.Toasts.Add(_text);
    }
}
