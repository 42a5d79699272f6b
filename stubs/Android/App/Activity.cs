// Stand-in for Android's API (Android.App: Activity, Application, ActivityAttribute, Result): the
// lifecycle runs through AndroidHost; the content view is inflated from Resources/layout.
using System;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
        public string Label { get; set; }
        public string Icon { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }

    public partial class Application : Context
    {
        static Application _instance;

        public static Context Context => _instance ??= new Application();
    }

    public partial class Activity : Context, View.IOnCreateContextMenuListener
    {
        View _content;
        Window _window;
        internal Activity Caller;
        internal Android.Support.V4.App.Fragment CallerFragment;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal bool Resumed, Finished;

        public Intent Intent { get; set; }

        public LayoutInflater LayoutInflater => LayoutInflater.From(this);

        public virtual MenuInflater MenuInflater => new MenuInflater(this);

        public Window Window => _window ??= new Window(this);

        public IWindowManager WindowManager => Window.WindowManager;

        internal View ContentView => _content;

        public virtual void SetContentView(int layoutResID) => _content = LayoutInflater.Inflate(layoutResID, null);

        public virtual void SetContentView(View view) => _content = view;

        public T FindViewById<T>(int id) where T : View => _content?.FindViewById<T>(id);

        /// <summary>
        /// Always true here, with no check; Android returns whether the feature is enabled and
        /// throws if content was already set.
        /// </summary>
        public bool RequestWindowFeature(WindowFeatures featureId) => true;

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        protected virtual void OnResume() { }

        protected virtual void OnPause() { }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        public virtual void OnBackPressed() => Finish();

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public virtual void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo) { }

        public virtual bool OnContextItemSelected(IMenuItem item) => false;

        public void RegisterForContextMenu(View view) => view.SetOnCreateContextMenuListener(this);

        public void UnregisterForContextMenu(View view) => view.SetOnCreateContextMenuListener(null);

        public void OpenContextMenu(View view) => view.ShowContextMenu();

        public void StartActivityForResult(Intent intent, int requestCode) => AndroidHost.Start(intent, this, null, requestCode);

        public void SetResult(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public virtual void Finish() => AndroidHost.Finish(this);

        /// <summary>
        /// Ignores nonRoot and always returns true; Android moves a non-root activity back only
        /// when nonRoot is true and returns false when it does not move.
        /// </summary>
        public bool MoveTaskToBack(bool nonRoot)
        {
            AndroidHost.MoveTaskToBack();
            return true;
        }

        internal void PerformCreate()
        {
            // Always passes a null bundle; Android passes the saved instance state when an
            // activity is re-created.
            OnCreate(null);
        }

        internal virtual void PerformResume()
        {
            Resumed = true;
            OnResume();
            SystemServices.ActivityResumed(this);
        }

        internal virtual void PerformPause()
        {
            Resumed = false;
            SystemServices.ActivityPaused(this);
            OnPause();
        }

        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);
    }
}
