// Stand-in for Android's API (Android.Widget: AdapterView, ListView, ExpandableListView, Spinner,
// PackedPositionType): a list's rows are its children, built from the adapter (GetView, or
// GetGroupView/GetChildView of expanded groups) when first needed after the adapter is set or
// changes. PerformItemClick clicks row n; a row's PerformLongClick (or PerformLongPress) raises
// ItemLongClick, else opens the list's context menu.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public abstract partial class AdapterView : ViewGroup
    {
        bool _dirty;

        protected AdapterView(Context context) : base(context) { }

        internal abstract IAdapter RawAdapter { get; }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;

        internal override List<View> Kids
        {
            get
            {
                if (_dirty)
                {
                    _dirty = false;
                    _kids.Clear();
                    BuildRows();
                }
                return _kids;
            }
        }

        internal void MarkDirty() => _dirty = true;

        internal void Watch(object old, object adapter)
        {
            if (old is BaseAdapter a) a.Changed -= MarkDirty;
            if (old is BaseExpandableListAdapter e) e.Changed -= MarkDirty;
            if (adapter is BaseAdapter b) b.Changed += MarkDirty;
            if (adapter is BaseExpandableListAdapter f) f.Changed += MarkDirty;
            _dirty = true;
        }

        internal virtual void BuildRows()
        {
            // Every row is built at once, always with a null convertView, unlike Android, which
            // builds only the visible rows and passes recycled views back to the adapter.
            for (int i = 0; RawAdapter != null && i < RawAdapter.Count; i++) Row(RawAdapter.GetView(i, null, this));
        }

        internal void Row(View row)
        {
            row.ParentGroup = this;
            _kids.Add(row);
        }

        public Java.Lang.Object GetItemAtPosition(int position) => RawAdapter.GetItem(position);

        public virtual long GetItemIdAtPosition(int position) => RawAdapter.GetItemId(position);

        public virtual bool PerformItemClick(View view, int position, long id)
        {
            if (!Android.App.AndroidHost.TakesInput(this)) return false;
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
            return ItemClick != null;
        }

        public bool PerformLongPress(View view, int position, long id)
        {
            var e = new ItemLongClickEventArgs(true, this, view, position, id);
            ItemLongClick?.Invoke(this, e);
            if (ItemLongClick != null && e.Handled) return true;
            return ShowContextMenu();
        }

        public partial class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public partial class ItemLongClickEventArgs : ItemClickEventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { Handled = handled; }

            public bool Handled { get; set; }
        }
    }

    public partial class ListView : AdapterView
    {
        IListAdapter _adapter;

        public ListView(Context context) : base(context) { }

        internal override IAdapter RawAdapter => _adapter;

        public virtual IListAdapter Adapter
        {
            get => _adapter;
            set
            {
                Watch(_adapter, value);
                _adapter = value;
            }
        }
    }

    public enum PackedPositionType { Group = 0, Child = 1, Null = 2 }

    public partial class ExpandableListView : ListView
    {
        const long PackedNull = 0xFFFFFFFF;
        IExpandableListAdapter _expandable;
        readonly HashSet<int> _expanded = new HashSet<int>();
        readonly List<long> _packed = new List<long>();

        public ExpandableListView(Context context) : base(context) { }

        public IExpandableListAdapter ExpandableListAdapter => _expandable;

        public event EventHandler<ChildClickEventArgs> ChildClick;

        public void SetAdapter(IExpandableListAdapter adapter)
        {
            Watch(_expandable, adapter);
            _expandable = adapter;
            _expanded.Clear();
        }

        internal override void BuildRows()
        {
            _packed.Clear();
            for (int g = 0; _expandable != null && g < _expandable.GroupCount; g++)
            {
                bool expanded = _expanded.Contains(g);
                Row(_expandable.GetGroupView(g, expanded, null, this));
                _packed.Add(GetPackedPositionForGroup(g));
                for (int c = 0, n = expanded ? _expandable.GetChildrenCount(g) : 0; c < n; c++)
                {
                    Row(_expandable.GetChildView(g, c, c == n - 1, null, this));
                    _packed.Add(GetPackedPositionForChild(g, c));
                }
            }
        }

        public bool ExpandGroup(int groupPos)
        {
            if (!_expanded.Add(groupPos)) return false;
            MarkDirty();
            _expandable.OnGroupExpanded(groupPos);
            return true;
        }

        public bool CollapseGroup(int groupPos)
        {
            if (!_expanded.Remove(groupPos)) return false;
            MarkDirty();
            _expandable.OnGroupCollapsed(groupPos);
            return true;
        }

        public long GetExpandableListPosition(int flatListPosition) => Kids.Count > flatListPosition ? _packed[flatListPosition] : PackedNull;

        public override long GetItemIdAtPosition(int position)
        {
            long p = GetExpandableListPosition(position);
            int g = GetPackedPositionGroup(p);
            return GetPackedPositionType(p) == PackedPositionType.Child
                ? _expandable.GetCombinedChildId(_expandable.GetGroupId(g), _expandable.GetChildId(g, GetPackedPositionChild(p)))
                : _expandable.GetCombinedGroupId(_expandable.GetGroupId(g));
        }

        public override bool PerformItemClick(View view, int position, long id)
        {
            if (!Android.App.AndroidHost.TakesInput(this)) return false;
            long p = GetExpandableListPosition(position);
            int g = GetPackedPositionGroup(p);
            if (GetPackedPositionType(p) == PackedPositionType.Child)
            {
                var e = new ChildClickEventArgs(true, this, view, g, GetPackedPositionChild(p), id);
                ChildClick?.Invoke(this, e);
                return ChildClick != null && e.Handled;
            }
            // A group click always toggles the group here, while Android first offers it to an
            // OnGroupClickListener and toggles only when that listener does not handle it.
            if (!CollapseGroup(g)) ExpandGroup(g);
            return true;
        }

        public static long GetPackedPositionForGroup(int groupPosition) => (groupPosition & 0x7FFFFFFFL) << 32;

        public static long GetPackedPositionForChild(int groupPosition, int childPosition) =>
            long.MinValue | (groupPosition & 0x7FFFFFFFL) << 32 | childPosition & 0xFFFFFFFFL;

        public static PackedPositionType GetPackedPositionType(long packedPosition) =>
            packedPosition == PackedNull ? PackedPositionType.Null : packedPosition < 0 ? PackedPositionType.Child : PackedPositionType.Group;

        public static int GetPackedPositionGroup(long packedPosition) => packedPosition == PackedNull ? -1 : (int)((packedPosition & 0x7FFFFFFF00000000L) >> 32);

        public static int GetPackedPositionChild(long packedPosition) =>
            GetPackedPositionType(packedPosition) == PackedPositionType.Child ? (int)(packedPosition & 0xFFFFFFFFL) : -1;

        public partial class ChildClickEventArgs : EventArgs
        {
            public ChildClickEventArgs(bool handled, ExpandableListView parent, View clickedView, int groupPosition, int childPosition, long id)
            {
                Handled = handled;
                Parent = parent;
                ClickedView = clickedView;
                GroupPosition = groupPosition;
                ChildPosition = childPosition;
                Id = id;
            }

            public bool Handled { get; set; }
            public ExpandableListView Parent { get; }
            public View ClickedView { get; }
            public int GroupPosition { get; }
            public int ChildPosition { get; }
            public long Id { get; }
        }
    }

    public partial class Spinner : AdapterView
    {
        ISpinnerAdapter _adapter;

        public Spinner(Context context) : base(context) { }

        internal override IAdapter RawAdapter => _adapter;

        public ISpinnerAdapter Adapter
        {
            get => _adapter;
            set
            {
                Watch(_adapter, value);
                _adapter = value;
            }
        }

        public int SelectedItemPosition { get; private set; }

        /// <summary>
        /// The stub raises no selection event and does not check the position, unlike Android's
        /// Spinner, which reports a new selection to its OnItemSelectedListener.
        /// </summary>
        public void SetSelection(int position)
        {
            SelectedItemPosition = position;
            MarkDirty();
        }

        internal override void BuildRows()
        {
            if (_adapter != null && _adapter.Count > 0) Row(_adapter.GetView(SelectedItemPosition, null, this));
        }
    }
}
