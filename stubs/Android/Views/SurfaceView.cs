// Stand-in for Android's API (Android.Views.SurfaceView, ISurfaceHolder, ISurfaceHolderCallback,
// SurfaceType): a surface is created when its activity is resumed and destroyed when it pauses.
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.Views
{
    public enum SurfaceType
    {
        PushBuffers = 3,
    }

    public partial interface ISurfaceHolder
    {
        void AddCallback(ISurfaceHolderCallback callback);
        void SetType(SurfaceType type);
    }

    public partial interface ISurfaceHolderCallback
    {
        void SurfaceChanged(ISurfaceHolder holder, Android.Graphics.Format format, int width, int height);
        void SurfaceCreated(ISurfaceHolder holder);
        void SurfaceDestroyed(ISurfaceHolder holder);
    }

    public partial class SurfaceView : View
    {
        private static readonly List<SurfaceView> Views = new List<SurfaceView>();
        private readonly SurfaceHolder _holder;
        private bool _created;

        public SurfaceView(Context context) : base(context)
        {
            _holder = new SurfaceHolder();
            Views.Add(this);
        }

        public ISurfaceHolder Holder => _holder;

        internal static void Resumed(Context activity)
        {
            foreach (var v in Of(activity).Where(v => !v._created))
            {
                v._created = true;
                foreach (var cb in v._holder.Callbacks.ToList())
                {
                    cb.SurfaceCreated(v._holder);
                    // The size reported is the camera test preview size in Rgb565, not the view's
                    // own surface size and format as on Android.
                    cb.SurfaceChanged(v._holder, Android.Graphics.Format.Rgb565, Android.Hardware.Camera.TestPreviewSize.Width, Android.Hardware.Camera.TestPreviewSize.Height);
                }
            }
        }

        internal static void Paused(Context activity)
        {
            foreach (var v in Of(activity).Where(v => v._created))
            {
                v._created = false;
                foreach (var cb in v._holder.Callbacks.ToList()) cb.SurfaceDestroyed(v._holder);
            }
        }

        internal static void Reset()
        {
            Views.Clear();
        }

        private static List<SurfaceView> Of(Context activity)
        {
            return Views.Where(v => v.Context == activity).ToList();
        }

        private sealed class SurfaceHolder : Java.Lang.Object, ISurfaceHolder
        {
            internal readonly List<ISurfaceHolderCallback> Callbacks = new List<ISurfaceHolderCallback>();

            public void AddCallback(ISurfaceHolderCallback callback) => Callbacks.Add(callback);

            public void SetType(SurfaceType type) { }
        }
    }
}
