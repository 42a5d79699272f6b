// Stand-in for the Android host itself: the device folder, the activity stack, the dialogs (modal)
// and toasts shown, the task moved to the background, the intents started, menus and the text dump
// of the screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.Content;
using Android.Views;
using Fragment = Android.Support.V4.App.Fragment;

namespace Android.App
{
    public static partial class AndroidHost
    {
        public const string DeviceDirVariable = "ANDROID_DEVICE_DIR";

        static readonly List<Activity> Stack = new List<Activity>();
        static IContextMenu _contextMenu;
        static object _contextMenuOwner;
        static string _deviceDir;

        public static string DeviceDir => _deviceDir ??= MakeDeviceDir(null);

        public static IList<Dialog> Dialogs { get; } = new List<Dialog>();

        public static IList<string> Toasts { get; } = new List<string>();

        public static IList<Intent> StartedIntents { get; } = new List<Intent>();

        public static bool MovedTaskToBack { get; internal set; }

        public static Activity CurrentActivity => Stack.LastOrDefault();

        public static void Reset(string deviceDir = null)
        {
            _deviceDir = MakeDeviceDir(deviceDir);
            Stack.Clear();
            SystemServices.Reset();
            Dialogs.Clear();
            Toasts.Clear();
            StartedIntents.Clear();
            MovedTaskToBack = false;
            _contextMenu = null;
            _contextMenuOwner = null;
        }

        static string MakeDeviceDir(string dir)
        {
            dir ??= System.Environment.GetEnvironmentVariable(DeviceDirVariable);
            if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Path.GetTempPath(), "android-device");
            return Directory.CreateDirectory(dir).FullName;
        }

        static bool Visible(Dialog dialog) => !(dialog.Context is Activity a) || a == CurrentActivity;

        // A task in the background takes no input; a shown dialog is modal over the current activity.
        static bool Blocked => MovedTaskToBack || Dialogs.Any(Visible);

        // A view takes a touch unless the task is in the background or it is the current activity's
        // own and a dialog shows over that activity.
        internal static bool TakesInput(View view)
        {
            while (view.ParentGroup != null) view = view.ParentGroup;
            return !MovedTaskToBack && !(view == CurrentActivity?.ContentView && Dialogs.Any(Visible));
        }

        internal static void MoveTaskToBack()
        {
            if (CurrentActivity is { Resumed: true } top) top.PerformPause();
            MovedTaskToBack = true;
        }

        // The user returns to the task in the background: its top activity resumes.
        public static void ReturnToTask()
        {
            MovedTaskToBack = false;
            CurrentActivity?.PerformResume();
        }

        public static Activity StartLauncher(Assembly app)
        {
            var type = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Start(new Intent(Application.Context, type), null, null, -1);
            return CurrentActivity;
        }

        internal static void Start(Intent intent, Activity caller, Fragment callerFragment, int requestCode)
        {
            StartedIntents.Add(intent);
            // Only an intent with a component type starts an activity. An intent without one, such
            // as an action with a URI, is just recorded here. Android would resolve it to a
            // matching app, or throw ActivityNotFoundException when none matches.
            if (intent.ComponentType == null) return;
            var activity = (Activity)Activator.CreateInstance(intent.ComponentType, true);
            activity.Intent = intent;
            activity.Caller = caller;
            activity.CallerFragment = callerFragment;
            activity.RequestCode = requestCode;
            if (caller != null && caller.Resumed) caller.PerformPause();
            Stack.Add(activity);
            activity.PerformCreate();
            if (!activity.Finished) activity.PerformResume();
        }

        internal static void Finish(Activity activity)
        {
            if (activity.Finished) return;
            activity.Finished = true;
            if (activity.Resumed) activity.PerformPause();
            bool wasTop = CurrentActivity == activity;
            Stack.Remove(activity);
            var caller = activity.Caller;
            // Android keeps a result until the caller next resumes. Here the result is dropped and
            // the caller is not resumed unless the finished activity was on top and its caller
            // sits directly beneath it.
            if (!wasTop || caller == null || CurrentActivity != caller) return;
            if (activity.RequestCode >= 0)
            {
                if (activity.CallerFragment != null)
                    activity.CallerFragment.OnActivityResult(activity.RequestCode, (int)activity.ResultCode, activity.ResultData);
                else
                    caller.PerformActivityResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
            }
            caller.PerformResume();
        }

        public static bool SelectOptionsMenuItem(int itemId)
        {
            var activity = CurrentActivity;
            if (Blocked) return false;
            // Android calls OnCreateOptionsMenu once and keeps that menu. Here a new menu is built
            // for every selection, and OnPrepareOptionsMenu is not called.
            var menu = new Menu(activity);
            activity.OnCreateOptionsMenu(menu);
            return activity.OnOptionsItemSelected(menu.FindItem(itemId));
        }

        public static void OpenContextMenu(IContextMenu menu, object owner)
        {
            _contextMenu = menu;
            _contextMenuOwner = owner;
        }

        public static bool SelectContextMenuItem(int itemId)
        {
            if (Blocked) return false;
            var item = _contextMenu.FindItem(itemId);
            var owner = _contextMenuOwner;
            _contextMenu = null;
            _contextMenuOwner = null;
            return owner is Fragment fragment ? fragment.OnContextItemSelected(item) : ((Activity)owner).OnContextItemSelected(item);
        }

        public static void PressBack()
        {
            var dialog = Dialogs.LastOrDefault(Visible);
            if (dialog == null) CurrentActivity.OnBackPressed();
            else if (dialog.Cancelable) dialog.Cancel();
        }

        public static string DumpScreen()
        {
            var sb = new StringBuilder();
            var activity = CurrentActivity;
            sb.AppendLine("Activity: " + (activity == null ? "(none)" : activity.GetType().FullName));
            activity?.ContentView?.Dump(sb, 1);
            foreach (var dialog in Dialogs.Where(Visible)) dialog.Dump(sb);
            foreach (var toast in Toasts) sb.AppendLine("Toast: " + toast);
            return sb.ToString();
        }
    }
}
