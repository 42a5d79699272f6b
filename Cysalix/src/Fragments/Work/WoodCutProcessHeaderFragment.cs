/*
 * Shows the header of the cutting process for one order position. It displays the rescue point's
 * district and number, plus three buttons: one opens the rescue point details activity, one opens
 * a buyer details dialog, and one shows a dialog with the purpose text. InitializeWith fills the
 * labels and attaches the handlers, so it needs the view to exist and a non-null order position.
 * Each call adds another handler to each button.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

using Cysalix.Data;
using Cysalix.Dialogs;

using Util.M4A.Diagnostics;
using Util.M4A.Extensions;

namespace Cysalix.Fragments.Work
{
    using Android.Support.V4.App;

    internal sealed class WoodCutProcessHeaderFragment : Fragment
    {
        /// <summary>
        /// Set by InitializeWith and read by the rescue point and purpose handlers at click time,
        /// so those handlers use the position stored last.
        /// </summary>
        private OrderPosition _orderPosition;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = inflater.Inflate(Resource.Layout.fragment_woodcutprocess_header, container, false);
            return view;
        }

        #region PROPERTIES

        private ImageButton RescuePointImageButton { get { return this.View.FindViewById<ImageButton>(Resource.Id.rescuePointImageButton); } }

        private TextView RescuePointCountyTextView { get { return this.View.FindViewById<TextView>(Resource.Id.rescuePointCountyLabel); } }

        private TextView RescuePointNumberTextView { get { return this.View.FindViewById<TextView>(Resource.Id.rescuePointNumberLabel); } }

        private ImageButton BuyerDetailsImageButton { get { return this.View.FindViewById<ImageButton>(Resource.Id.buyerDetailsImageButton); } }

        private ImageButton PurposeImageButton { get { return this.View.FindViewById<ImageButton>(Resource.Id.purposeImageButton); } }
        #endregion

        #region METHODS

        public void InitializeWith(OrderPosition orderposition)
        {
            if (orderposition == null)
            {
                // The parameter name for the exception comes from Member.GetName applied to a
                // lambda instead of a string literal.
                throw new ArgumentNullException(Member.GetName(() => orderposition));
            }
            this._orderPosition = orderposition;

            this.RescuePointCountyTextView.Text = this._orderPosition.RescuePoint.District;
            this.RescuePointNumberTextView.Text = this._orderPosition.RescuePoint.Number.ToString();
            this.RescuePointImageButton.Click += (sender, e) =>
            {
                // SingleTop stops a new copy from being created when the details activity is
                // already on top. The rescue point and each contact are passed serialized, under
                // extra keys equal to the type names RescuePoint and Contacts.
                var showDetailsIntent = new Intent(this.Activity, typeof(Activities.Emergency.DetailedRescuePointInfoActivity))
                    .AddFlags(ActivityFlags.SingleTop)
                    .PutExtra(typeof(RescuePoint).Name, this._orderPosition.RescuePoint.Serialize())
                    .PutExtra(typeof(Contacts).Name, this._orderPosition.Contacts.Select(c => c.Serialize()).ToArray());
                this.StartActivity(showDetailsIntent);
            };

            this.BuyerDetailsImageButton.Click += (sender, e) =>
            {
                // Uses the captured parameter rather than the field; both refer to the same
                // position right after this call.
                var dlg = new OrderPositionDetailsDialog(orderposition);
                dlg.Show(this.Activity.SupportFragmentManager, typeof(OrderPositionDetailsDialog).Name);
            };

            this.PurposeImageButton.Click += (sender, e) =>
            {
                // Inflated with no parent because the dialog becomes the host of this content
                // view.
                var contentView = this.Activity.LayoutInflater.Inflate(Resource.Layout.dialog_showpurpose, null);
                var textView = contentView.FindViewById<TextView>(Resource.Id.purposeLabel);
                textView.Text = this._orderPosition.Purpose;
                // The cancel button has an empty handler; pressing an AlertDialog button closes
                // the dialog by itself.
                var dlg = new AlertDialog.Builder(this.Activity)
                    .SetIcon(Resource.Drawable.ic_dialog_purpose)
                    .SetTitle(Resource.String.dialog_title_purpose)
                    .SetView(contentView)
                    .SetNegativeButton(Resource.String.dialog_cancel, (s, ea) => { })
                    .Create();
                dlg.Show();
            };
        }
        #endregion
    }
}
