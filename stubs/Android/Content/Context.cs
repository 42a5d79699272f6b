// Stand-in for Android's API (Android.Content: Context, Intent, ActivityFlags, ContentResolver,
// IDialogInterface, DialogButtonType, DialogClickEventArgs): contexts share the app's resources, assets and package;
// starting an activity goes through AndroidHost.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;

namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";
        public const string LocationService = "location";
        public const string ConnectivityService = "connectivity";
        public const string PowerService = "power";
        public const string SensorService = "sensor";

        public virtual Resources Resources => Resources.Instance;
        public virtual AssetManager Assets => AssetManager.Instance;
        public virtual PackageManager PackageManager => PackageManager.Instance;
        public virtual string PackageName => PackageManager.Instance.Package;
        public virtual ContentResolver ContentResolver => ContentResolver.Instance;
        public virtual Context ApplicationContext => Application.Context;

        public string GetString(int resId) => Resources.GetString(resId);

        public virtual Java.Lang.Object GetSystemService(string name) =>
            name == LayoutInflaterService ? Android.Views.LayoutInflater.From(this) : SystemServices.Get(name);

        public virtual void StartActivity(Intent intent) => AndroidHost.Start(intent, this as Activity ?? AndroidHost.CurrentActivity, null, -1);

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
    }

    public sealed partial class ContentResolver : Java.Lang.Object
    {
        internal static readonly ContentResolver Instance = new ContentResolver();
    }

    [Flags]
    public enum ActivityFlags { SingleTop = 0x20000000 }

    public partial class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionCall = "android.intent.action.CALL";

        readonly Dictionary<string, object> _extras = new Dictionary<string, object>();

        public Intent() { }

        public Intent(string action) { Action = action; }

        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }

        /// <summary>
        /// The context argument is not read, whereas Android takes the component's package from it;
        /// only the type is kept.
        /// </summary>
        public Intent(Context packageContext, Type type) { ComponentType = type; }

        public string Action { get; set; }
        /// <summary>
        /// Setting Data leaves Type as it was, whereas Android's setData clears any type set
        /// before; only SetDataAndType sets both together.
        /// </summary>
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        internal Type ComponentType { get; }

        /// <summary>
        /// The flags are dropped and the intent comes back unchanged, so SingleTop has no effect on
        /// how AndroidHost starts the activity.
        /// </summary>
        public Intent AddFlags(ActivityFlags flags) => this;

        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }

        Intent Put(string name, object value) { _extras[name] = value; return this; }

        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, string[] value) => Put(name, value);
        public Intent PutExtra(string name, bool value) => Put(name, value);

        public string GetStringExtra(string name) => _extras.TryGetValue(name, out var v) ? v as string : null;
        public string[] GetStringArrayExtra(string name) => _extras.TryGetValue(name, out var v) ? v as string[] : null;
        public bool GetBooleanExtra(string name, bool defaultValue) => _extras.TryGetValue(name, out var v) && v is bool b ? b : defaultValue;
    }

    public enum DialogButtonType { Positive = -1, Negative = -2 }

    public partial interface IDialogInterface { }

    public partial class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }

        public int Which { get; }
    }
}
