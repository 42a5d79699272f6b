// Stand-in for Android's API (Android.Hardware.Camera with Parameters, Size and its callbacks):
// the caller gives the preview frame (NV21 bytes) and its size in TestPreviewFrame and
// TestPreviewSize; a started preview hands that frame to the preview callback once the surface
// callbacks have run, as Android posts frames to the looper.
using System.Collections.Generic;
using System.Linq;
using Android.Views;

namespace Android.Hardware
{
    public partial class Camera : Java.Lang.Object
    {
        public static byte[] TestPreviewFrame { get; set; }
        public static (int Width, int Height) TestPreviewSize { get; set; } = (640, 480);

        private static readonly List<Camera> Previewing = new List<Camera>();
        private IPreviewCallback _callback;
        private Parameters _parameters;

        public static Camera Open() => new Camera();

        public Parameters GetParameters() => _parameters ??= new Parameters { PreviewSize = new Size(TestPreviewSize.Width, TestPreviewSize.Height) };

        public void SetParameters(Parameters @params) => _parameters = @params;

        public void SetDisplayOrientation(int degrees) { }

        public void SetPreviewDisplay(ISurfaceHolder holder) { }

        public void SetPreviewCallback(IPreviewCallback cb) => _callback = cb;

        public void StartPreview()
        {
            Previewing.Add(this);
        }

        public void StopPreview()
        {
            Previewing.Remove(this);
        }

        public void Release() => StopPreview();

        public void AutoFocus(IAutoFocusCallback cb) => cb?.OnAutoFocus(true, this);

        // Called by SystemServices after an activity's surfaces were created, and by the caller
        // for each further frame the running preview takes.
        public static void DeliverPreviewFrames()
        {
            List<Camera> cameras;
            cameras = Previewing.ToList();
            foreach (var c in cameras)
                if (TestPreviewFrame != null && c._callback != null) c._callback.OnPreviewFrame((byte[])TestPreviewFrame.Clone(), c);
        }

        internal static void Reset()
        {
            TestPreviewFrame = null;
            TestPreviewSize = (640, 480);
            Previewing.Clear();
        }

        public partial class Parameters : Java.Lang.Object
        {
            public Size PreviewSize { get; set; }
        }

        public partial class Size : Java.Lang.Object
        {
            public Size(int width, int height) { Width = width; Height = height; }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public partial interface IPreviewCallback
        {
            void OnPreviewFrame(byte[] data, Camera camera);
        }

        public partial interface IAutoFocusCallback
        {
            void OnAutoFocus(bool success, Camera camera);
        }
    }
}
