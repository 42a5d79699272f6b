/*
 * Shows a read-only summary of one order position in an alert dialog. The position is serialized
 * into the fragment arguments when the dialog is created in code. It is deserialized again in
 * OnCreateDialog, so the same path also serves when Android recreates the fragment through the
 * empty constructor. The fields are written into an inflated layout, and the note row is hidden
 * when there is no note.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cysalix.Data;
using Cysalix.Data.Extensions;
using Cysalix.Extensions;
using Util.M4A.Diagnostics;
using Util.M4A.Extensions;

namespace Cysalix.Dialogs
{
	internal sealed class OrderPositionDetailsDialog : Android.Support.V4.App.DialogFragment
	{
		/// <summary>
		/// This is filled only in OnCreateDialog. It stays null until the dialog is built.
		/// </summary>
		private OrderPosition _orderPosition;

		/// <summary>
		/// Lets Android recreate the dialog; the position comes back from the arguments.
		/// </summary>
		public OrderPositionDetailsDialog()
		{
		}

		/// <summary>
		/// A null position is rejected at once, so OnCreateDialog always finds a serialized value
		/// under the type-name key.
		/// </summary>
		public OrderPositionDetailsDialog(OrderPosition orderPosition)
		{
			if (orderPosition == null) throw new ArgumentNullException(Member.GetName(() => orderPosition));
			Arguments = new Bundle();
			Arguments.PutString(typeof (OrderPosition).Name, orderPosition.Serialize());
		}


		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			// The key must match the one written in the constructor, which is the simple type name
			// "OrderPosition".
			_orderPosition = OrderPosition.Deserialize(Arguments.GetString(typeof (OrderPosition).Name));
			// show custom readonly dialog from layout file
			View layout = Activity.LayoutInflater.Inflate(Resource.Layout.orderpositiondetails_layout_dialog, null);
			layout.FindViewById<TextView>(Resource.Id.OrderpositiondetailsLayoutDialogDistrictTextView).Text = _orderPosition.WorkingArea.ForestDistrict;
			layout.FindViewById<TextView>(Resource.Id.OrderpositiondetailsLayoutDialogWorkingAreaTextView).Text = _orderPosition.WorkingArea.Section;
			layout.FindViewById<TextView>(Resource.Id.OrderpositiondetailsLayoutDialogLumberTypeTextView).Text = _orderPosition.Lumber.ToString();
			layout.FindViewById<TextView>(Resource.Id.OrderpositiondetailsLayoutDialogSizeGradeTextView).Text = _orderPosition.SizeGrade.ToFormattedAbbreviationFromToString();
			layout.FindViewById<TextView>(Resource.Id.OrderpositiondetailsLayoutDialogGoodsGradeTextView).Text = _orderPosition.GoodsGrades.ToStringByResources();
			layout.FindViewById<TextView>(Resource.Id.OrderpositiondetailsLayoutDialogEnduranceGuidelineTextView).Text = _orderPosition.EnduranceGuideline;
			// A null, empty or whitespace-only note removes the whole table row instead of showing
			// an empty line.
			if (!string.IsNullOrWhiteSpace(_orderPosition.Note))
			{
				layout.FindViewById<TextView>(Resource.Id.OrderpositiondetailsLayoutDialogNoteTextView).Text = _orderPosition.Note;
			}
			else
			{
				layout.FindViewById<TableRow>(Resource.Id.OrderpositiondetailsLayoutDialogNoteTableRow).Visibility = ViewStates.Gone;
			}
			// The dialog cannot be cancelled by back or an outside touch. The empty OK handler is
			// enough, because an AlertDialog button closes the dialog itself.
			var dialog = new AlertDialog.Builder(Activity)
				.SetIcon(Resource.Drawable.table)
				.SetTitle(_orderPosition.Buyer.ToString())
				.SetView(layout)
				.SetNegativeButton(Resource.String.action_ok, (s, ea) => { })
				.SetCancelable(false)
				.Create();
			return dialog;
		}
	}
}
