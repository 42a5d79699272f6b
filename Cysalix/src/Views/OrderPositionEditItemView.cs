/*
 * Builds a list row for one order position. The constructor only sets a vertical layout; Prepare
 * inflates the edit list item layout, fills its fields from the entity and from its rescue point,
 * working area, orderer, lumber, buyer and grades, and then adds it as a child. The background
 * tint follows the record state, the GPS icon appears only for rescue points with valid
 * coordinates, and the order number row is hidden when the order number is null or blank.
 */
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Cysalix.Adapters;
using Cysalix.Data;
using Cysalix.Data.Extensions;
using Cysalix.Extensions;

namespace Cysalix.Views
{
    sealed internal class OrderPositionEditItemView : LinearLayout, IEntityPreparable<OrderPosition>
    {
        /// <summary>
        /// Uses the application context, so Resources here come from the application; the activity
        /// is passed later to Prepare and used only for inflation.
        /// </summary>
        public OrderPositionEditItemView()
            : base(Application.Context)
        {
            Orientation = Orientation.Vertical;
        }

        public void Prepare(Activity activity, OrderPosition entity)
        {
            var view = (ViewGroup) activity.LayoutInflater.Inflate(Resource.Layout.OrderPositionEditListItem, null);
            // Sent, Recalled and Scanned get blue, red and green backgrounds at alpha 0x7F (127 of
            // 255, about half opaque); Manually matches no case and keeps the layout's own
            // background.
            switch (entity.RecordState)
            {
                case RecordStateEnum.Sent:
                    view.SetBackgroundResource(Resource.Drawable.OrderPositionEditBackgroundBlue);
                    view.Background.SetAlpha(0x7F);
                    break;
                case RecordStateEnum.Recalled:
                    view.SetBackgroundResource(Resource.Drawable.OrderPositionEditBackgroundRed);
                    view.Background.SetAlpha(0x7F);
                    break;
                case RecordStateEnum.Scanned:
                    view.SetBackgroundResource(Resource.Drawable.OrderPositionEditBackgroundGreen);
                    view.Background.SetAlpha(0x7F);
                    break;
            }

            // cubic meters
            view.FindViewById<TextView>(Resource.Id.OrderItemQuantity).Text = entity.ToFormattedSolidCubicMeterString();

            // rescue point
            view.FindViewById<TextView>(Resource.Id.OrderItemRescuePointDistrict).Text = entity.RescuePoint.District;
            view.FindViewById<TextView>(Resource.Id.OrderItemRescuePointNumber).Text =
                entity.RescuePoint.Number.ToString();
            // Without valid coordinates the icon stays as the layout defines it.
            if (entity.RescuePoint.HasValidGeoCoordinates)
            {
                view.FindViewById<ImageView>(Resource.Id.OrderItemRescuePointGpsIcon).
                    SetImageDrawable(Resources.GetDrawable(Resource.Drawable.icon_green_map6));
            }

            // date/time
            view.FindViewById<TextView>(Resource.Id.OrderItemDateTime).Text = entity.DateTimeSent.ToUserFriendlyString();

            // orderer
            view.FindViewById<TextView>(Resource.Id.OrderItemOrderer).Text = entity.Orderer.ToString();

            // working area
            view.FindViewById<TextView>(Resource.Id.OrderItemWorkingAreaForestDistrict).Text =
                entity.WorkingArea.ForestDistrict;
            view.FindViewById<TextView>(Resource.Id.OrderItemWorkingAreaSection).Text = entity.WorkingArea.Section;

            // lumber
            view.FindViewById<TextView>(Resource.Id.OrderItemLumber).Text = entity.Lumber.ToString();

            // buyer
            view.FindViewById<TextView>(Resource.Id.OrderItemBuyer).Text = entity.Buyer.ToString();

            // order number (optional)
            if (!string.IsNullOrWhiteSpace(entity.OrderNumber))
                view.FindViewById<TextView>(Resource.Id.OrderItemOrderNumber).Text = entity.OrderNumber;
            else view.FindViewById<TableRow>(Resource.Id.OrderItemOrderNumberTableRow).Visibility = ViewStates.Gone;

            // goods grades
            view.FindViewById<TextView>(Resource.Id.OrderItemTableGoodsGrades).Text =
                entity.GoodsGrades.ToStringByResources();

            // size grade
            view.FindViewById<TextView>(Resource.Id.OrderItemTableSizeGrade).Text =
                entity.SizeGrade.ToFormattedAbbreviationFromToString();

            // The row was inflated without a parent, so it only becomes visible once it is added
            // here as a child of this layout.
            AddView(view);
        }
    }
}
