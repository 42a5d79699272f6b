/*
 * Shows a working area's forest district and section in two labels. When no area is given, both
 * labels fall back to an unknown text.
 */
using System;

using Android.OS;
using Android.Views;
using Android.Widget;

using Cysalix.Data;

namespace Cysalix.Fragments
{
    using Android.Support.V4.App;

    internal sealed class WorkingAreaFragment : Fragment
    {
        #region PROPERTIES

        /// <summary>
        /// Looked up in this.View on each access, so these properties work only after OnCreateView
        /// has returned the view.
        /// </summary>
        private TextView ForestDistrictTextView { get { return this.View.FindViewById<TextView>(Resource.Id.forestDistrictTextView); } }

        private TextView SectionTextView { get { return this.View.FindViewById<TextView>(Resource.Id.sectionTextView); } }

        #endregion

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // Inflated with attachToRoot false; the fragment manager adds the view to the container.
            var view = inflater.Inflate(Resource.Layout.fragment_workingarea, container, false);
            return view;
        }

        /// <summary>
        /// The fallback text comes from the activity's resources, so the fragment must be attached
        /// when this is called. The values are only written to the labels, not kept, so they must
        /// be set again if the view is recreated.
        /// </summary>
        public void SetWorkingArea(WorkingArea workingArea)
        {
            if (workingArea != null)
            {
                this.ForestDistrictTextView.Text = workingArea.ForestDistrict;
                this.SectionTextView.Text = workingArea.Section;
            }
            else
            {
                this.ForestDistrictTextView.Text = this.Activity.Resources.GetString(Resource.String.fragment_workingarea_unknown);
                this.SectionTextView.Text = this.Activity.Resources.GetString(Resource.String.fragment_workingarea_unknown);
            }
        }
    }
}
