/*
 * Lists the current input of every cut piece in the selected working area and lets the user edit
 * or delete them. A tap stores the cut piece behind the row and opens WoodCutWizardActivity with
 * its order position, the piece and its current input. An Ok result replaces that input through
 * ModifyCutPiece, saves and reloads the list. A long press opens a context menu offering order
 * position details, or a delete confirmation that removes the piece, saves and reloads when the
 * user answers Yes. _selectedCutPiece is the one piece of state shared by the click handlers, the
 * dialog callbacks and OnActivityResult.
 */
namespace Cysalix.Activities.Work
{
	using System;
	using System.Linq;

	using Android.App;
	using Android.Content;
	using Android.Graphics;
	using Android.OS;
	using Android.Views;
	using Android.Widget;

	using Cysalix.Adapters;
	using Cysalix.Data;
	using Cysalix.Data.Extensions;
	using Cysalix.Dialogs;
	using Cysalix.Extensions;
	using Cysalix.Fragments;
	using Cysalix.Fragments.Work;
	using Cysalix.Views;

	using Util.M4A;
	using Util.M4A.Extensions;

	[Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	internal sealed class CutPiecesModifyDeleteActivity : Android.Support.V4.App.FragmentActivity
	{
		#region Fields

		/// <summary>
		/// Overwritten on every tap or long press, and set to null when the user answers No in the
		/// delete dialog.
		/// </summary>
		private CutPiece _selectedCutPiece;

		#endregion

		#region Properties

		private WorkingAreaFragment WorkingAreaFragment
		{
			get
			{
				return (WorkingAreaFragment)this.SupportFragmentManager.FindFragmentById(Resource.Id.fragment_workingArea);
			}
		}

		private CutPieceAddModifyDeleteHeaderFragment CutPieceAddModifyDeleteHeaderFragment
		{
			get
			{
				return (CutPieceAddModifyDeleteHeaderFragment)this.SupportFragmentManager.FindFragmentById(Resource.Id.fragment_CutPieceAddModifyDeleteHeader);
			}
		}

		private TextView NoEntriesTextView
		{
			get { return this.FindViewById<TextView>(Resource.Id.activityCutPiecesAdd_noEntries); }
		}

		private ListView CutPiecesListView
		{
			get { return this.FindViewById<ListView>(Resource.Id.activityCutPiecesModifyDelete_cutPiecesListView); }
		}
		#endregion

		#region Methods

		#region Android.App.Activity

		protected override void OnCreate(Bundle bundle)
		{
			try
			{
				base.OnCreate(bundle);

				this.SetFullScreen(false);

				this.SetContentView(Resource.Layout.CutPiecesModifyDelete);

				this.CutPieceAddModifyDeleteHeaderFragment.UpdateName();

				this.WorkingAreaFragment.SetWorkingArea(AppHelper.SelectedWorkingArea);

				if (AppHelper.SelectedWorkingArea == null)
					this.ShowDangerDialog(Resource.String.Common_Warning, Resource.String.WorkingArea_NoSelected);

				this.FillListView();

				// Rows hold Input items, but the edit target is the cut piece that owns the tapped
				// input.
				this.CutPiecesListView.ItemClick += (sender, e) =>
					{
						var adapter = (ArrayAdapter<Input>)this.CutPiecesListView.Adapter;
						// e.Position indexes the adapter, whose order matches the array built in
						// FillListView.
						this._selectedCutPiece = adapter.GetItem(e.Position).OwnerCutPiece;

						var intent = new Intent(this, typeof(WoodCutWizardActivity))
						.AddFlags(ActivityFlags.SingleTop)
						.PutExtra(typeof(OrderPosition).Name, this._selectedCutPiece.OwnerOrderPosition.Serialize())
						.PutExtra(typeof(CutPiece).Name, this._selectedCutPiece.Serialize())
						.PutExtra(typeof(Input).Name, this._selectedCutPiece.CurrentInput.Serialize());

						this.StartActivityForResult(intent, default(int));
					};
				this.CutPiecesListView.ItemLongClick += (sender, e) =>
					{
						try
						{
							var adapter = (ArrayAdapter<Input>)this.CutPiecesListView.Adapter;
							this._selectedCutPiece = adapter.GetItem(e.Position).OwnerCutPiece;

							// Same register, open, unregister sequence as on the add screen, so
							// only a long press shows this menu.
							this.RegisterForContextMenu(this.CutPiecesListView);
							this.OpenContextMenu(this.CutPiecesListView);
							this.UnregisterForContextMenu(this.CutPiecesListView);
						}
						catch (Exception ex)
						{
							Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
						}
					};
			}
			catch (Exception ex)
			{
				AppHelper.Log.Error(ex.Message);
				Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
			}
		}

		public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
		{
			base.OnCreateContextMenu(menu, v, menuInfo);

			this.MenuInflater.Inflate(Resource.Menu.context_cutPiecesModifyDelete, menu);
			menu.SetHeaderTitle(Resource.String.CutPiece);
		}

		public override bool OnContextItemSelected(IMenuItem item)
		{
			try
			{
				switch (item.ItemId)
				{
					case Resource.Id.context_cutPiecesModifyDelete_orderPositionDetails:
						var orderPositionDetailsDialog = new OrderPositionDetailsDialog(this._selectedCutPiece.OwnerOrderPosition);
						orderPositionDetailsDialog.Show(this.SupportFragmentManager, typeof(OrderPositionDetailsDialog).Name);
						return true;
					case Resource.Id.context_cutPiecesModifyDelete_delete:
						// The confirmation dialog shows the piece's own row view with the question
						// appended below it.
						var cutPieceModifyDeleteView = new CutPieceModifyDeleteItemView();
						cutPieceModifyDeleteView.Prepare(this, this._selectedCutPiece.CurrentInput);

						var areYouSure = new TextView(this);
						// The leading newline puts a blank line between the row and the question.
						areYouSure.Text = string.Concat(System.Environment.NewLine, this.Resources.GetString(Resource.String.AreYouSure));
						areYouSure.SetTypeface(null, TypefaceStyle.Bold);

						cutPieceModifyDeleteView.AddView(areYouSure);

						new AlertDialog.Builder(this)
							.SetIcon(Resource.Drawable.dialog_warning)
							.SetTitle(Resource.String.Common_Warning)
							.SetView(cutPieceModifyDeleteView)
							.SetPositiveButton(Resource.String.Common_Yes, (s, ea) =>
								{
									var orderPosition = this._selectedCutPiece.OwnerOrderPosition;
									orderPosition.DeleteCutPiece(this._selectedCutPiece);
									orderPosition.Save();

									// FillListView also refreshes the header's volume sum.
									this.FillListView();

									Toast.MakeText(
										this,
										Resource.String.CutPieceModifyDelete_Deleted,
										ToastLength.Short)
										.Show();
								})
							.SetNegativeButton(Resource.String.Common_No, (s, ea) =>
								{
									// Backing out of the dialog cancels it without invoking this
									// button handler, so in that case the selection is kept.
									this._selectedCutPiece = null;
								})
							.SetCancelable(true)
							.Create()
							.SetButtonImage(DialogButtonType.Negative, this.Resources.GetDrawable(Resource.Drawable.dialog_close))
							.SetButtonImage(DialogButtonType.Positive, this.Resources.GetDrawable(Resource.Drawable.dialog_okay))
							.Show();
						return true;
					default:
						return base.OnContextItemSelected(item);
				}
			}
			catch (Exception ex)
			{
				Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
				return false;
			}
		}

		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);

			try
			{
				if (resultCode == Result.Ok)
				{
					// A null _selectedCutPiece throws here and ends in the toast below. An order
					// position of null skips the save.
					var orderPosition = this._selectedCutPiece.OwnerOrderPosition;
					if (orderPosition != null)
					{
						var input = Input.Deserialize(data.GetStringExtra(typeof(Input).Name));
						orderPosition.ModifyCutPiece(this._selectedCutPiece, input);
						orderPosition.Save();

						this.FillListView();

						Toast.MakeText(this, Resource.String.CutPieceModifyDelete_Saved, ToastLength.Short).Show();
					}
				}
			}
			catch (Exception ex)
			{
				Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
			}
		}

		#endregion

		#region Private

		private void FillListView()
		{
			// Copied to an array so the length check and the adapter fill use the same snapshot.
			var cutPieces = AppHelper.GetOrderPositionsOfSelectedWorkingArea().GetCutPieces().ToArray();

			// With no pieces the list is emptied and only the empty-state text is shown.
			if (cutPieces.Length > 0)
			{
				this.NoEntriesTextView.Visibility = ViewStates.Gone;

				var adapter = new EntityArrayAdapter<Input, CutPieceModifyDeleteItemView>(this);
				// Each row shows a piece's CurrentInput, not the piece itself.
				adapter.AddAll(cutPieces.Select(cp => cp.CurrentInput).ToArray());

				this.CutPiecesListView.Adapter = adapter;
			}
			else
			{
				// Clearing the adapter removes stale rows when the last piece has been deleted.
				this.CutPiecesListView.Adapter = null;
				this.NoEntriesTextView.Visibility = ViewStates.Visible;
			}

			// Runs in both branches, so the header sum also drops to reflect an empty list.
			this.CutPieceAddModifyDeleteHeaderFragment.UpdateSolidCubicMeterSum();
		}

		#endregion

		#endregion
	}
}
