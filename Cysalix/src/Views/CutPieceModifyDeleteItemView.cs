/*
 * Builds a vertical list-item view for one cut-piece input record. The parameterless constructor
 * only sets the orientation; Prepare must then be called with an activity and the entity. Prepare
 * inflates the item layout and fills its fields with the volume, classification flags, date,
 * buyer, number, grade and size strings taken from the entity and its owning cut piece and order
 * position. It shows a check mark when the coordinates are valid, then attaches the filled layout
 * as a child.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Cysalix.Adapters;
using Cysalix.Data;
using Cysalix.Data.Extensions;
using Cysalix.Extensions;

namespace Cysalix.Views
{
    internal sealed class CutPieceModifyDeleteItemView : LinearLayout, IEntityPreparable<Data.Input>
    {
        /// <summary>
        /// Built on the application context, so the activity used for inflation is supplied later
        /// through Prepare.
        /// </summary>
        public CutPieceModifyDeleteItemView() : base(Application.Context)
        {
            Orientation = Android.Widget.Orientation.Vertical;
        }

        public void Prepare(Activity activity, Data.Input entity)
        {
            // Inflated without a parent; the layout is attached to this view only by the AddView
            // call at the end.
            ViewGroup view = (ViewGroup)activity.LayoutInflater.Inflate(Resource.Layout.CutPieceModifyDeleteItemView, null);

            TextView volumeTextView = view.FindViewById<TextView>(Resource.Id.CutPieceModifyDeleteItemView_VolumeValueTextView);
            volumeTextView.Text = entity.ToFormattedSolidCubicMeterString();

            // The labels are joined with ", " in the order fetched, then uncut part, so a record
            // with neither flag shows empty text.
            List<string> classification = new List<string>();
            if (entity.IsFetched)
            {
                classification.Add(Resources.GetString(Resource.String.fetched));
            }

            if (entity.IsUncutPart)
            {
                classification.Add(Resources.GetString(Resource.String.uncutPart));
            }

            TextView classificationValueTextView = view.FindViewById<TextView>(Resource.Id.CutPieceModifyDeleteItemView_ClassificationValueTextView);
            classificationValueTextView.Text = string.Join(", ", classification);

            TextView dateValueTextView = view.FindViewById<TextView>(Resource.Id.CutPieceModifyDeleteItemView_DateValueTextView);
            dateValueTextView.Text = entity.DateTime.ToUserFriendlyString();

            TextView buyerValueTextView = view.FindViewById<TextView>(Resource.Id.CutPieceModifyDeleteItemView_BuyerValueTextView);
            buyerValueTextView.Text = entity.OwnerCutPiece.OwnerOrderPosition.ToFormattedLumberAbbreviationBuyerString();

            // A number of zero or less hides the whole row with Gone, so it takes no space. For
            // example, 3 shows "3" and 0 hides the row.
            if (entity.Number > 0)
            {
                TextView numberValueTextView = view.FindViewById<TextView>(Resource.Id.CutPieceModifyDeleteItemView_NumberValueTextView);
                numberValueTextView.Text = entity.Number.ToString();
            }
            else
            {
                TableRow numberTableRow = view.FindViewById<TableRow>(Resource.Id.CutPieceModifyDeleteItemView_NumberTableRow);
                numberTableRow.Visibility = ViewStates.Gone;
            }

            TextView orderNumberValueTextView = view.FindViewById<TextView>(Resource.Id.CutPieceModifyDeleteItemView_OrderNumberValueTextView);
            orderNumberValueTextView.Text = entity.ToFormattedGoodGradeSizeGradeString();

            TextView sizeValueTextView = view.FindViewById<TextView>(Resource.Id.CutPieceModifyDeleteItemView_SizeValueTextView);
            sizeValueTextView.Text = entity.ToFormattedAmountLengthDiameterString();

            // When the coordinates are invalid, the image keeps whatever the layout defines.
            if (entity.HasValidGeoCoordinates)
            {
                ImageView geoCoordinatesValidImageView = view.FindViewById<ImageView>(Resource.Id.CutPieceModifyDeleteItemView_GeoCoordinatesValidImageView);
                geoCoordinatesValidImageView.SetImageDrawable(Resources.GetDrawable(Resource.Drawable.CheckMark));
            }

            // Each call to Prepare inflates and appends another child, so calling it twice on one
            // instance shows two copies.
            AddView(view);
        }
    }
}
