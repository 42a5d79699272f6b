// Stand-in for Android's API (Android.OS.PowerManager, its WakeLock, WakeLockFlags): reference
// counted wake locks that keep nothing awake.
namespace Android.OS
{
    [System.Flags]
    public enum WakeLockFlags
    {
        ScreenDim = 6,
    }

    public partial class PowerManager : Java.Lang.Object
    {
        /// <summary>
        /// levelAndFlags is ignored here, whereas Android throws IllegalArgumentException for an
        /// unknown level.
        /// </summary>
        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag) => new WakeLock(tag);

        public partial class WakeLock : Java.Lang.Object
        {
            private readonly string _tag;
            private int _count;

            internal WakeLock(string tag) { _tag = tag; }

            public bool IsHeld => _count > 0;

            public void Acquire() => _count++;

            public void Release()
            {
                if (_count == 0) throw new System.InvalidOperationException("WakeLock under-locked " + _tag);
                _count--;
            }
        }
    }
}
