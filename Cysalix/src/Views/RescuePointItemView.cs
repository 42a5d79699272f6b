/*
 * Builds a list row for one rescue point: Prepare inflates the rescue point item layout and writes
 * the formatted id description. For a point with valid coordinates it also shows the GPS icon and,
 * once a positive distance is known, the approximate distance. It then adds the row to this
 * vertical layout.
 */
using Android.App;
using Android.Locations;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Cysalix.Adapters;
using Cysalix.Data;
using Cysalix.Data.Extensions;
using Cysalix.Extensions;
using ListView = Android.Widget.ListView;

namespace Cysalix.Views
{
    sealed internal class RescuePointItemView : LinearLayout, IEntityPreparable<RescuePoint>
    {
        public RescuePointItemView()
            : base(Application.Context)
        {
            Orientation = Orientation.Vertical;
        }

        public void Prepare(Activity activity, RescuePoint entity)
        {
            var view = (ViewGroup) activity.LayoutInflater.Inflate(Resource.Layout.RescuePointListItem, null);
            view.FindViewById<TextView>(Resource.Id.RescuePointID).Text = entity.ToFormattedIdDescriptionString();
            if (entity.HasValidGeoCoordinates)
            {
                view.FindViewById<ImageView>(Resource.Id.RescuePointGpsIcon).
                    SetImageDrawable(Resources.GetDrawable(Resource.Drawable.icon_green_map6));

                // A distance of 0, which also covers any fix under one metre away after
                // truncation, leaves the distance text at the visibility the layout gives it.
                if (entity.CoarseDistance > 0)
                {
                    view.FindViewById<TextView>(Resource.Id.RescuePointCoarseDistance).Visibility =
                        ViewStates.Visible;
                    // The literal label is put in front of the localized ApproxXMeters text, which
                    // is filled with the whole-metre distance.
                    view.FindViewById<TextView>(Resource.Id.RescuePointCoarseDistance).Text = "Entfernung: " +
                                                                                              activity.Resources.GetString
                                                                                                  (Resource.String.
                                                                                                       ApproxXMeters,
                                                                                                   entity.
                                                                                                       CoarseDistance);
                }
            }

            AddView(view);
        }
    }
}
