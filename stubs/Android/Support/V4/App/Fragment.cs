// Stand-in for Android's API (Android.Support.V4.App: Fragment, FragmentActivity, FragmentManager,
// FragmentTransaction, DialogFragment, FragmentPagerAdapter): fragments are created, given their
// views and resumed after their activity, as the support library does.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    public partial class Fragment : Java.Lang.Object, View.IOnCreateContextMenuListener
    {
        internal bool Resumed;

        public FragmentActivity Activity { get; internal set; }

        public View View { get; internal set; }

        public int Id { get; internal set; }

        public string Tag { get; internal set; }

        public Bundle Arguments { get; set; }

        public Resources Resources => Activity.Resources;

        public virtual void OnCreate(Bundle savedInstanceState) { }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }

        public virtual void OnResume() { }

        public virtual void OnPause() { }

        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }

        public virtual void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo) { }

        public virtual bool OnContextItemSelected(IMenuItem item) => false;

        public void RegisterForContextMenu(View view) => view.SetOnCreateContextMenuListener(this);

        public void UnregisterForContextMenu(View view) => view.SetOnCreateContextMenuListener(null);

        public void StartActivity(Intent intent) => AndroidHost.Start(intent, Activity, this, -1);

        public void StartActivityForResult(Intent intent, int requestCode) => AndroidHost.Start(intent, Activity, this, requestCode);

        /// <summary>
        /// Each lifecycle step here gets a null savedInstanceState, because nothing is saved or
        /// restored.
        /// </summary>
        internal virtual View PerformCreate(ViewGroup container)
        {
            OnCreate(null);
            View = OnCreateView(Activity.LayoutInflater, container, null);
            if (View != null) OnViewCreated(View, null);
            return View;
        }

        internal void PerformResume()
        {
            Resumed = true;
            OnResume();
        }

        internal void PerformPause()
        {
            Resumed = false;
            OnPause();
        }
    }

    public partial class DialogFragment : Fragment
    {
        public Dialog Dialog { get; private set; }

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);

        /// <summary>
        /// The fragment is created and its dialog shown before this returns. The support library
        /// commits the transaction later, on the main thread.
        /// </summary>
        public void Show(FragmentManager manager, string tag) => manager.Add(this, null, tag, 0);

        public void Dismiss() => Dialog?.Dismiss();

        internal override View PerformCreate(ViewGroup container)
        {
            OnCreate(null);
            var dialog = OnCreateDialog(null);
            // This view is never set as the dialog's content, unlike the support library, which
            // calls SetContentView with it.
            View = OnCreateView(Activity.LayoutInflater, null, null);
            if (View != null) OnViewCreated(View, null);
            Dialog = dialog;
            dialog.DismissEvent += (s, e) =>
            {
                if (Dialog != dialog) return;
                Dialog = null;
                Activity.SupportFragmentManager.Remove(this);
            };
            dialog.Show();
            return null;
        }
    }

    public partial class FragmentActivity : Activity
    {
        FragmentManager _fragmentManager;

        public FragmentManager SupportFragmentManager => _fragmentManager ??= new FragmentManager(this);

        internal override void PerformResume()
        {
            base.PerformResume();
            SupportFragmentManager.Resume();
        }

        internal override void PerformPause()
        {
            SupportFragmentManager.Pause();
            base.PerformPause();
        }
    }

    public partial class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity _activity;
        readonly List<Fragment> _fragments = new List<Fragment>();

        internal FragmentManager(FragmentActivity activity) { _activity = activity; }

        public Fragment FindFragmentById(int id) => _fragments.LastOrDefault(f => f.Id == id);

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        internal View InflateFragment(string className, int id)
        {
            var type = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(a => a.GetTypes())
                .First(t => string.Equals(t.FullName, className, StringComparison.OrdinalIgnoreCase) && typeof(Fragment).IsAssignableFrom(t));
            return Add((Fragment)Activator.CreateInstance(type, true), null, null, id);
        }

        internal View Add(Fragment fragment, ViewGroup container, string tag, int id)
        {
            fragment.Activity = _activity;
            fragment.Tag = tag;
            fragment.Id = id;
            _fragments.Add(fragment);
            var view = fragment.PerformCreate(container);
            if (view != null && container != null) container.AddView(view);
            if (_activity.Resumed) fragment.PerformResume();
            return view;
        }

        /// <summary>
        /// A removed fragment is only paused, and its Activity and View stay set. The support
        /// library also runs it through stop, destroy and detach.
        /// </summary>
        internal void Remove(Fragment fragment)
        {
            if (!_fragments.Remove(fragment)) return;
            if (fragment.Resumed) fragment.PerformPause();
        }

        internal void Resume()
        {
            foreach (var f in _fragments.ToArray()) if (!f.Resumed) f.PerformResume();
        }

        internal void Pause()
        {
            foreach (var f in _fragments.ToArray()) if (f.Resumed) f.PerformPause();
        }

        internal ViewGroup Container(int id) => _activity.FindViewById<ViewGroup>(id);
    }

    public partial class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager _manager;
        readonly List<Action> _ops = new List<Action>();

        internal FragmentTransaction(FragmentManager manager) { _manager = manager; }

        public FragmentTransaction Add(int containerViewId, Fragment fragment)
        {
            _ops.Add(() => _manager.Add(fragment, _manager.Container(containerViewId), null, containerViewId));
            return this;
        }

        public int Commit()
        {
            foreach (var op in _ops) op();
            // Always 0 here; Android returns a negative number when the transaction was not added
            // to the back stack.
            return 0;
        }
    }

    public abstract partial class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        readonly FragmentManager _manager;

        protected FragmentPagerAdapter(FragmentManager fm) { _manager = fm; }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            // GetItem runs on every call. The support library first looks up the fragment by its
            // tag and calls GetItem only when none is found.
            var fragment = GetItem(position);
            if (fragment.Activity == null) _manager.Add(fragment, container, "android:switcher:" + container.Id + ":" + position, container.Id);
            return fragment;
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object) => ((Fragment)@object).View == view;
    }
}
