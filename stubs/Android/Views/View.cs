// Stand-in for Android's API (Android.Views: View, ViewGroup, ViewStates, LayerType, GravityFlags):
// views keep their state and raise their events; FindViewById searches the tree; nothing is drawn.
// Dump writes the visible tree as text, one line per view.
using System;
using System.Collections.Generic;
using System.Text;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public enum LayerType { None = 0, Software = 1, Hardware = 2 }

    [Flags]
    public enum GravityFlags { Center = 17 }

    public partial class View : Java.Lang.Object
    {
        public const int NoId = -1;

        public View(Context context) { Context = context; }

        public View(Context context, Android.Util.IAttributeSet attrs) : this(context) { }

        public Context Context { get; }
        public Resources Resources => Context.Resources;
        public int Id { get; set; } = NoId;
        public ViewStates Visibility { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Clickable { get; set; }
        public Drawable Background { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        /// <summary>
        /// Width and Height are always 0, because no layout ever runs here. Android gives the
        /// laid-out size.
        /// </summary>
        public int Width => 0;
        public int Height => 0;
        internal ViewGroup ParentGroup { get; set; }
        internal IOnCreateContextMenuListener ContextMenuListener { get; private set; }

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;

        public virtual bool PerformClick()
        {
            if (!Android.App.AndroidHost.TakesInput(this)) return false;
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        // A row of a list passes its long click to the list (item long click, else context menu).
        public bool PerformLongClick()
        {
            if (!Android.App.AndroidHost.TakesInput(this)) return false;
            if (LongClick == null && ParentGroup is AdapterView list)
            {
                int position = list.Kids.IndexOf(this);
                return list.PerformLongPress(this, position, list.GetItemIdAtPosition(position));
            }
            var e = new LongClickEventArgs(true);
            LongClick?.Invoke(this, e);
            return LongClick != null && e.Handled || ShowContextMenu();
        }

        public void SetOnCreateContextMenuListener(IOnCreateContextMenuListener l) => ContextMenuListener = l;

        protected virtual IContextMenuContextMenuInfo ContextMenuInfo => null;

        public bool ShowContextMenu()
        {
            var l = ContextMenuListener;
            if (l == null) return false;
            var menu = new Menu(Context);
            l.OnCreateContextMenu(menu, this, ContextMenuInfo);
            Android.App.AndroidHost.OpenContextMenu(menu, l);
            return true;
        }

        /// <summary>
        /// Asking for NoId returns the first view without an id, where Android returns null.
        /// </summary>
        public T FindViewById<T>(int id) where T : View => (T)Find(id);

        public View FindViewById(int id) => Find(id);

        internal virtual View Find(int id) => Id == id ? this : null;

        public void SetBackgroundResource(int resid) =>
            Background = ResourceIdManager.GetName("color", resid) != null ? new ColorDrawable(Resources.GetColor(resid)) : Resources.GetDrawable(resid);

        public void SetBackgroundDrawable(Drawable d) => Background = d;

        /// <summary>
        /// Always true, even for a view that is not focusable, where Android would return false.
        /// </summary>
        public bool RequestFocus() => true;

        public void SetLayerType(LayerType layerType, Paint paint) { }

        /// <summary>
        /// OnDraw runs at once on a fresh Canvas. Android only schedules a later draw.
        /// </summary>
        public void Invalidate() => OnDraw(new Canvas());

        protected virtual void OnDraw(Canvas canvas) { }

        internal void Dump(StringBuilder sb, int depth)
        {
            if (Visibility != ViewStates.Visible) return;
            sb.Append(' ', depth * 2).Append((Id == NoId ? null : ResourceIdManager.GetName(Id)) ?? "-").Append(' ').Append(GetType().Name);
            DumpText(sb);
            sb.AppendLine();
            if (this is ViewGroup g) foreach (var k in g.DumpKids) k.Dump(sb, depth + 1);
        }

        internal virtual void DumpText(StringBuilder sb) { }

        public partial interface IOnCreateContextMenuListener
        {
            void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo);
        }

        public partial class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { Handled = handled; }

            public bool Handled { get; set; }
        }
    }

    public partial class ViewGroup : View
    {
        internal readonly List<View> _kids = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        internal virtual List<View> Kids => _kids;
        internal virtual IEnumerable<View> DumpKids => Kids;
        public int ChildCount => Kids.Count;

        /// <summary>
        /// An index out of range throws here, where Android returns null.
        /// </summary>
        public View GetChildAt(int index) => Kids[index];

        /// <summary>
        /// A child that already has a parent is added again without complaint, where Android
        /// throws.
        /// </summary>
        public virtual void AddView(View child)
        {
            _kids.Add(child);
            child.ParentGroup = this;
        }

        internal override View Find(int id)
        {
            if (Id == id) return this;
            foreach (var k in Kids)
            {
                var v = k.Find(id);
                if (v != null) return v;
            }
            return null;
        }

        public partial class LayoutParams : Java.Lang.Object
        {
            public const int FillParent = -1;

            public LayoutParams(int width, int height) { Width = width; Height = height; }

            public int Width { get; set; }
            public int Height { get; set; }
        }
    }
}
