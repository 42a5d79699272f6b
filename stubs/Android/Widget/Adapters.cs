// Stand-in for Android's API (Android.Widget: IAdapter, IListAdapter, ISpinnerAdapter, BaseAdapter,
// ArrayAdapter, ArrayAdapter<T>, IExpandableListAdapter, BaseExpandableListAdapter): adapters hold
// the items; a change tells the list views showing them to build their rows again.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public partial interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public partial interface IListAdapter : IAdapter { }

    public partial interface ISpinnerAdapter : IAdapter { }

    public abstract partial class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        internal event Action Changed;

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);

        public virtual void NotifyDataSetChanged() => Changed?.Invoke();
    }

    public partial class ArrayAdapter : BaseAdapter
    {
        internal readonly List<object> Items = new List<object>();

        public ArrayAdapter(Context context, int textViewResourceId) { Context = context; }

        public Context Context { get; }
        public override int Count => Items.Count;

        public override Java.Lang.Object GetItem(int position) => Items[position] as Java.Lang.Object;
        public override long GetItemId(int position) => position;

        /// <summary>
        /// Android's ArrayAdapter inflates the layout named by textViewResourceId and reuses
        /// convertView; this stub ignores both and makes a new TextView for each call.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent) => new TextView(Context) { Text = Items[position]?.ToString() };

        /// <summary>
        /// The drop-down layout is ignored here, while Android uses it for the rows of the open
        /// spinner list.
        /// </summary>
        public void SetDropDownViewResource(int resource) { }
    }

    public partial class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId) : base(context, textViewResourceId) { }

        public new T GetItem(int position) => (T)Items[position];

        public void Add(T item)
        {
            Items.Add(item);
            NotifyDataSetChanged();
        }

        public void AddAll(ICollection<T> collection)
        {
            foreach (var item in collection) Items.Add(item);
            NotifyDataSetChanged();
        }
    }

    public partial interface IExpandableListAdapter
    {
        int GroupCount { get; }
        long GetChildId(int groupPosition, int childPosition);
        View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
        int GetChildrenCount(int groupPosition);
        long GetCombinedChildId(long groupId, long childId);
        long GetCombinedGroupId(long groupId);
        long GetGroupId(int groupPosition);
        View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        void OnGroupCollapsed(int groupPosition);
        void OnGroupExpanded(int groupPosition);
    }

    public abstract partial class BaseExpandableListAdapter : Java.Lang.Object, IExpandableListAdapter
    {
        internal event Action Changed;

        public abstract int GroupCount { get; }
        public abstract bool HasStableIds { get; }
        public abstract Java.Lang.Object GetChild(int groupPosition, int childPosition);
        public abstract long GetChildId(int groupPosition, int childPosition);
        public abstract View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
        public abstract int GetChildrenCount(int groupPosition);
        public abstract Java.Lang.Object GetGroup(int groupPosition);
        public abstract long GetGroupId(int groupPosition);
        public abstract View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        public abstract bool IsChildSelectable(int groupPosition, int childPosition);

        public virtual long GetCombinedChildId(long groupId, long childId) => long.MinValue | (groupId & 0x7FFFFFFF) << 32 | childId & 0xFFFFFFFF;
        public virtual long GetCombinedGroupId(long groupId) => (groupId & 0x7FFFFFFF) << 32;
        public virtual void OnGroupCollapsed(int groupPosition) { }
        public virtual void OnGroupExpanded(int groupPosition) { }
        public virtual void NotifyDataSetChanged() => Changed?.Invoke();
    }
}
