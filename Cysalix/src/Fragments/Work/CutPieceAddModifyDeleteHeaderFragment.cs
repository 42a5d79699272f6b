/*
 * Header for the cut-piece screen. It shows the summed solid cubic meters of all order positions
 * and passes name refreshes on to the current-user fragment placed in the activity's layout. Both
 * values are pulled on demand, so the text changes only when one of the update methods is called.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Content;
using Cysalix.Data;
using Cysalix.Data.Extensions;

namespace Cysalix.Fragments.Work
{
    internal sealed class CutPieceAddModifyDeleteHeaderFragment : Android.Support.V4.App.Fragment
    {
        private CurrentUserFragment CurrentUserFragment
        {
            // Found through the activity's support fragment manager by its layout id, so it exists
            // only where the activity layout contains that fragment.
            get { return (CurrentUserFragment)Activity.SupportFragmentManager.FindFragmentById(Resource.Id.cutpiece_currentuserfragment); }
        }

        private TextView SolidCubicMeterSumTextView
        {
            get { return View.FindViewById<TextView>(Resource.Id.cutpiece_addmodifydelete_sumtextview); }
        }

        public void UpdateName()
        {
            CurrentUserFragment.UpdateUserName();
        }

        public void UpdateSolidCubicMeterSum()
        {
            // The sum string is computed from the whole shared order position list on each call.
            SolidCubicMeterSumTextView.Text = AppHelper.OrderPositions.ToFormattedCutPiecesSolidCubicMeterSumString();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = inflater.Inflate(Resource.Layout.cutpiece_addmodifydelete_header, container, false);

            return view;
        }
    }
}
