// Stand-in for Android's API (Android.Views.Animations): named by the program's usings only; nothing animates.
namespace Android.Views.Animations
{
    public abstract partial class Animation : Java.Lang.Object { }
}
