/*
 * Shows one fixed value as a list item by inflating the item layout in the constructor and
 * labelling it with the value in meters.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

using Cysalix.Data;

namespace Cysalix.Views
{
    internal sealed class FixValueSelectionItemView : LinearLayout
    {
        private Fix _fixValue;

        public FixValueSelectionItemView(Activity activity, Fix fixValue) : base(activity)
        {
            _fixValue = fixValue;
            Orientation = Android.Widget.Orientation.Vertical;

            ViewGroup view = (ViewGroup)activity.LayoutInflater.Inflate(Resource.Layout.FixValueSelectionItemView, null);
            TextView textView = view.FindViewById<TextView>(Resource.Id.FixValueSelectionItemView_ValueTextView);
            // ValueInMeter is passed as the format argument of the meter string resource.
            textView.Text = Resources.GetString(Resource.String.meter, fixValue.ValueInMeter);
            AddView(view);
        }
    }
}
