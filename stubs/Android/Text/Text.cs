// Stand-in for Android's API (Android.Text.TextChangedEventArgs, Android.Text.Method: IMovementMethod,
// LinkMovementMethod): TextChanged's arguments carry nothing; movement methods are kept by the text view.
using System;

namespace Android.Text
{
    public partial class TextChangedEventArgs : EventArgs { }
}

namespace Android.Text.Method
{
    public partial interface IMovementMethod { }

    public partial class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        public static IMovementMethod Instance { get; } = new LinkMovementMethod();
    }
}
