/*
 * Builds a vertical list row for one working area by inflating the selection item layout in the
 * constructor and filling in the forest district and the section; unlike the entity item views, it
 * is filled at once instead of through a Prepare call.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using Cysalix.Data;

namespace Cysalix.Views
{
    sealed internal class WorkingAreaSelectionItemView : LinearLayout
    {
        public WorkingAreaSelectionItemView(Activity activity, WorkingArea workingArea)
            : base(activity)
        {
            Orientation = Orientation.Vertical;
            var view = (ViewGroup) activity.LayoutInflater.Inflate(Resource.Layout.WorkingAreaSelectionListItem, null);
            view.FindViewById<TextView>(Resource.Id.WorkingAreaListItemForestDistrict).Text = workingArea.ForestDistrict;
            view.FindViewById<TextView>(Resource.Id.WorkingAreaListItemSection).Text = workingArea.Section;

            AddView(view);
        }
    }
}
