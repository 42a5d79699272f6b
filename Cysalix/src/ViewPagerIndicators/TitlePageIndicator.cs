/*
 * Draws up to three page titles from the bound pager's adapter. _currentPage is the page drawn in
 * the centre; SetViewPager, SetCurrentItem and OnPageSelected each set it and call Invalidate so
 * OnDraw redraws. SetViewPager must be called before SetCurrentItem and before the first draw,
 * since both use _viewPager.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;

namespace Cysalix.ViewPagerIndicators
{
    /// <summary>
    /// Shows the current page's title between its neighbours' titles. Listens to the bound pager and
    /// forwards its page events to the listener set with SetOnPageChangeListener.
    /// </summary>
    public class TitlePageIndicator : View, PageIndicator
    {
        private readonly Paint _textPaint = new Paint();
        private ViewPager _viewPager;
        private ViewPager.IOnPageChangeListener _listener;
        private int _currentPage;

        public TitlePageIndicator(Context context) : base(context)
        {
        }

        public TitlePageIndicator(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void SetViewPager(ViewPager view)
        {
            _viewPager = view;
            // The pager now reports page events to this indicator, so other code gets them through
            // SetOnPageChangeListener here, not on the pager.
            _viewPager.SetOnPageChangeListener(this);
            _currentPage = _viewPager.CurrentItem;
            Invalidate();
        }

        public void SetViewPager(ViewPager view, int initialPosition)
        {
            SetViewPager(view);
            // Runs after SetViewPager, so initialPosition replaces the pager's own current item.
            SetCurrentItem(initialPosition);
        }

        public void SetCurrentItem(int item)
        {
            _viewPager.CurrentItem = item;
            _currentPage = item;
            Invalidate();
        }

        public void SetOnPageChangeListener(ViewPager.IOnPageChangeListener listener)
        {
            _listener = listener;
        }

        public void NotifyDataSetChanged()
        {
            Invalidate();
        }

        public void OnPageScrollStateChanged(int state)
        {
            if (_listener != null)
                _listener.OnPageScrollStateChanged(state);
        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
            if (_listener != null)
                _listener.OnPageScrolled(position, positionOffset, positionOffsetPixels);
        }

        public void OnPageSelected(int position)
        {
            // Keeps the centre title in step when the page changes by swiping.
            _currentPage = position;
            Invalidate();
            if (_listener != null)
                _listener.OnPageSelected(position);
        }

        protected override void OnDraw(Canvas canvas)
        {
            // A direct cast: an adapter that is not a TitleProvider throws InvalidCastException.
            var titles = (TitleProvider)_viewPager.Adapter;
            // Each title's x is Width*(1+page-_currentPage)/2: with _currentPage 2, pages 1, 2 and
            // 3 go to 0, Width/2 and Width; with _currentPage 0 there is no left title.
            int last = _viewPager.Adapter.Count - 1;
            // The current title in the middle, the previous one left of it and the next one right.
            for (int page = Math.Max(0, _currentPage - 1); page <= Math.Min(last, _currentPage + 1); page++)
                canvas.DrawText(titles.GetTitle(page), Width*(1 + page - _currentPage)/2f, Height/2f, _textPaint);
        }
    }
}
