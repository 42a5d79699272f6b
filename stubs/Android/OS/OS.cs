// Stand-in for Android's API (Android.OS: Bundle, AsyncTask, Build, Environment): a Bundle keeps
// strings; AsyncTask runs its steps in order on Execute; external storage is the host's device folder.
using System;
using Android.App;

namespace Android.OS
{
    public partial class Bundle : Java.Lang.Object
    {
        readonly System.Collections.Generic.Dictionary<string, string> _strings = new System.Collections.Generic.Dictionary<string, string>();

        public void PutString(string key, string value) => _strings[key] = value;

        public string GetString(string key) => _strings.TryGetValue(key, out var value) ? value : null;
    }

    public abstract partial class AsyncTask : Java.Lang.Object
    {
        protected virtual void OnPreExecute() { }

        protected virtual void OnPostExecute(Java.Lang.Object result) { }
    }

    public abstract partial class AsyncTask<TParams, TProgress, TResult> : AsyncTask
    {
        TResult _result;

        protected abstract TResult RunInBackground(params TParams[] @params);

        protected virtual void OnProgressUpdate(params TProgress[] values) { }

        protected virtual void OnPostExecute(TResult result) => OnPostExecute(new Java.Lang.Object(result));

        protected void PublishProgress(params TProgress[] values) => OnProgressUpdate(values);

        /// <summary>
        /// Every step runs on the calling thread before Execute returns, and a task may run again,
        /// whereas Android returns at once, runs RunInBackground on a worker thread and throws on a
        /// second Execute.
        /// </summary>
        public AsyncTask<TParams, TProgress, TResult> Execute(params TParams[] @params)
        {
            OnPreExecute();
            _result = RunInBackground(@params);
            OnPostExecute(_result);
            return this;
        }

        public TResult GetResult() => _result;
    }

    public enum BuildVersionCodes { Honeycomb = 11, Kitkat = 19 }

    public static partial class Build
    {
        public static partial class VERSION
        {
            /// <summary>
            /// Fixed value here, whereas Android reports the device's API level.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Kitkat;
        }
    }

    public static partial class Environment
    {
        public const string MediaMounted = "mounted";
        public const string MediaMountedReadOnly = "mounted_ro";
        public const string MediaRemoved = "removed";
        public const string MediaUnmounted = "unmounted";
        public const string MediaNofs = "nofs";
        public const string MediaShared = "shared";
        public const string MediaUnmountable = "unmountable";
        public const string MediaChecking = "checking";
        public const string MediaBadRemoval = "bad_removal";

        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(AndroidHost.DeviceDir);

        public static string ExternalStorageState => MediaMounted;
    }
}
