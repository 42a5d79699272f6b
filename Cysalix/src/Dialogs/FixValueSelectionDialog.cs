/*
 * Lists an input's order-position fix values for picking. A tapped value is written into the
 * Input's Length, passed to the callback, and the dialog is closed.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.OS;
using Android.Support.V4.App;
using Util.M4A.Extensions;
using Cysalix.Adapters;
using Cysalix.Data;
using Fragment = Android.Support.V4.App.DialogFragment;

namespace Cysalix.Dialogs
{
	internal sealed class FixValueSelectionDialog : Fragment
	{
		private readonly Input _input;
		private readonly Action<Fix> _itemClickAction;

		public FixValueSelectionDialog(Input input, Action<Fix> itemClickAction) {
			_input = input;
			_itemClickAction = itemClickAction;
		}

		public Fix SelectedFix { get; private set; }

		public override Dialog OnCreateDialog(Bundle savedInstanceState) {
			var v = Activity.LayoutInflater.Inflate(Resource.Layout.DialogFixValueSelection, null);

			// Walks Input to cut piece to order position, so OwnerCutPiece and OwnerOrderPosition
			// must already be linked, as Load and PrepareCutPieceAndInput do. Zero and negative
			// values are dropped, duplicates removed by Fix equality, and the rest sorted
			// ascending: values 400, 0 and 250 give 250 then 400.
			var items = _input.OwnerCutPiece.OwnerOrderPosition.FixValues
				.Where(f => f.Value > 0).Distinct().OrderBy(f => f.Value)
				.ToArray();

			var adapter = new FixValueSelectionAdapter(Activity, items);
			adapter.Fill();

			var dlg = new AlertDialog.Builder(Activity)
				.SetIcon(Resource.Drawable.NumberOutline)
				.SetTitle(Resources.GetString(Resource.String.FixSelectionDialog_Title))
				.SetView(v)
				// Using ourself as listener prevents disposing on clicking, so we just leave it empty
				.SetNegativeButton(Resource.String.Cancel, delegate { })
				.SetCancelable(false)
				.Create().SetButtonImage(DialogButtonType.Negative, Resources.GetDrawable(Resource.Drawable.Cancel));

			var listView = v.FindViewById<ListView>(Resource.Id.ListViewFixSelectionListView);
			listView.Adapter = adapter;
			listView.ItemClick += (s, e) => {
				var fix = adapter.GetItem(e.Position);
				// Length is set before the callback runs, so the callback already sees the updated
				// input.
				_input.Length = fix.Value;
				_itemClickAction(fix);
				dlg.Dismiss();
			};
			return dlg;
		}
	}
}
