// Stand-in for Android's API (Android.Support.V4.View: ViewPager, PagerAdapter): setting the adapter
// instantiates every page in the pager; the current item is kept and the page listener hears of it;
// the dump shows the current page only.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;

namespace Android.Support.V4.View
{
    public abstract partial class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => null;
    }

    public partial class ViewPager : ViewGroup
    {
        PagerAdapter _adapter;
        int _currentItem;
        readonly List<Java.Lang.Object> _pages = new List<Java.Lang.Object>();
        IOnPageChangeListener _listener;

        public ViewPager(Context context) : base(context) { }

        public PagerAdapter Adapter
        {
            get => _adapter;
            set
            {
                _adapter = value;
                _pages.Clear();
                // Every page is instantiated at once, unlike Android, which instantiates only the
                // current page and its off-screen neighbours.
                for (int i = 0; value != null && i < value.Count; i++) _pages.Add(value.InstantiateItem(this, i));
            }
        }

        public int CurrentItem
        {
            get => _currentItem;
            set => SetCurrentItem(value, true);
        }

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            // No clamping to the adapter's range; Android clamps the item first.
            if (item == _currentItem) return;
            _currentItem = item;
            _listener?.OnPageSelected(item);
        }

        public void SetOnPageChangeListener(IOnPageChangeListener listener) => _listener = listener;

        internal override IEnumerable<Android.Views.View> DumpKids =>
            _currentItem < _pages.Count ? Kids.Where(v => _adapter.IsViewFromObject(v, _pages[_currentItem])) : Kids;

        public partial interface IOnPageChangeListener
        {
            void OnPageScrollStateChanged(int state);
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
        }
    }
}
