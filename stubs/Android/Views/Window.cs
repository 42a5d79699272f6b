// Stand-in for Android's API (Android.Views: Window, IWindowManager, Display, SurfaceOrientation,
// WindowFeatures, WindowManagerFlags, SoftInput): one window per activity;
// the display is never rotated.
using System;
using Android.Content;

namespace Android.Views
{
    public enum WindowFeatures { NoTitle = 1 }

    [Flags]
    public enum WindowManagerFlags { Fullscreen = 0x400 }

    [Flags]
    public enum SoftInput { StateHidden = 2 }

    public enum SurfaceOrientation { Rotation0 = 0 }

    public partial class Display : Java.Lang.Object
    {
        public SurfaceOrientation Rotation => SurfaceOrientation.Rotation0;
    }

    public partial interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    public partial class Window : Java.Lang.Object
    {
        public Window(Context context) { }

        public IWindowManager WindowManager { get; } = new LocalWindowManager();

        /// <summary>
        /// The flags are ignored; Android applies them to the window.
        /// </summary>
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) { }

        sealed class LocalWindowManager : Java.Lang.Object, IWindowManager
        {
            public Display DefaultDisplay { get; } = new Display();
        }
    }
}
