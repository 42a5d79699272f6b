/*
 * Lists the order positions of the selected working area, grouped by lumber, in an expandable
 * list, and adds cut pieces to them. Tapping a child row stores its order position and starts
 * WoodCutWizardActivity with the serialized order position, a newly created cut piece and a
 * prefilled input. A long press opens a context menu for details. When the wizard returns Ok, the
 * input is attached to the stored cut piece, saved, the running number advanced and the list
 * rebuilt. The loop flags sent back by the wizard decide whether the next input starts at once and
 * whether it copies the last values.
 */
namespace Cysalix.Activities.Work
{
	using System;
	using System.Linq;

	using Android.App;
	using Android.Content;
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

	using Util.M4A;
	using Util.M4A.Extensions;

	[Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	internal sealed class CutPiecesAddActivity : Android.Support.V4.App.FragmentActivity
	{
		#region Fields

		/// <summary>
		/// Set by a child tap or long press, then read by StartInput, the context menu and
		/// OnActivityResult, so a selection must exist before any of these run.
		/// </summary>
		private OrderPosition _selectedOrderPosition;

		/// <summary>
		/// Created in StartInput and kept so OnActivityResult can hand it to AddCutPiece.
		/// </summary>
		private CutPiece _selectedCutPiece;

		private bool _enableLoop;

		/// <summary>
		/// Only ever true while _enableLoop is true; see OnActivityResult.
		/// </summary>
		private bool _includeDataOfLastInput;

		#endregion

		#region Properties

		private WorkingAreaFragment WorkingAreaFragment
		{
			get
			{
				// Resolved on every access; this returns null before SetContentView has run.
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

		private ExpandableListView LumbersBuyersExpandableListView
		{
			get { return this.FindViewById<ExpandableListView>(Resource.Id.activityCutPiecesAdd_lubersBuyersExpandableListView); }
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

				this.SetContentView(Resource.Layout.CutPiecesAdd);

				this.CutPieceAddModifyDeleteHeaderFragment.UpdateName();

				this.WorkingAreaFragment.SetWorkingArea(AppHelper.SelectedWorkingArea);

				// With no working area selected, the warning is shown but the list is still filled
				// below.
				if (AppHelper.SelectedWorkingArea == null)
					this.ShowDangerDialog(Resource.String.Common_Warning, Resource.String.WorkingArea_NoSelected);

				this.FillExpandableListView();

				this.LumbersBuyersExpandableListView.ChildClick += (sender, e) =>
					{
						try
						{
							var childView = e.ClickedView;
							var adapter = (CutPiecesAddAdapter)this.LumbersBuyersExpandableListView.ExpandableListAdapter;
							this._selectedOrderPosition = adapter.GetOrderPositionOfChildView(childView);

							this.StartInput();
						}
						catch (Exception ex)
						{
							Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
						}
					};
				this.LumbersBuyersExpandableListView.ItemLongClick += (sender, e) =>
					{
						try
						{
							var adapter = (CutPiecesAddAdapter)this.LumbersBuyersExpandableListView.ExpandableListAdapter;
							// e.Id is a packed position. Only child rows map to an order position,
							// so long presses on group rows are ignored.
							var type = ExpandableListView.GetPackedPositionType(e.Id);
							if (type == PackedPositionType.Child)
							{
								this._selectedOrderPosition = adapter.GetOrderPositionOfChildView(e.View);

								// Registering, opening and unregistering around the call ties the
								// context menu to this gesture only, without leaving a standing
								// long-press registration on the list.
								this.RegisterForContextMenu(this.LumbersBuyersExpandableListView);
								this.OpenContextMenu(this.LumbersBuyersExpandableListView);
								this.UnregisterForContextMenu(this.LumbersBuyersExpandableListView);
							}
						}
						catch (Exception ex)
						{
							Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
						}
					};
			}
			catch (Exception ex)
			{
				AppHelper.Log.Fatal(ex.Message);
				AppHelper.Log.Fatal(ex.StackTrace);
				Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
			}
		}

		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);

			try
			{
				if (resultCode == Result.Ok)
				{
					var input = Input.Deserialize(data.GetStringExtra(typeof(Input).Name));
					this._selectedOrderPosition.AddCutPiece(this._selectedCutPiece, input);
					this._selectedOrderPosition.Save();

					// Worked example: Number 10 with Amount 3 gives a next CurrentNumber of 13. A
					// Number of 0 leaves numbering off and keeps CurrentNumber at 0.
					AppHelper.CurrentNumber = input.Number > 0 ? input.Number + input.Amount : 0;

					// Rebuilds the list with a fresh adapter, so the new cut piece is reflected.
					this.FillExpandableListView();

					Toast.MakeText(
						this,
						Resource.String.CutPieceAdd_Saved,
						ToastLength.Short)
						.Show();

					this._enableLoop = data.GetBooleanExtra(WoodCutWizardActivity.Loop, false);
					// Copying data is forced off whenever looping is off.
					this._includeDataOfLastInput = data.GetBooleanExtra(WoodCutWizardActivity.IncludeData, false) && this._enableLoop;

					// Continues straight to the next input for the same order position, without
					// another tap.
					if (this._enableLoop == true)
						this.StartInput();
				}
				else if (resultCode == Result.Canceled)
				{
					// Cancelling ends any running loop, so the next tap starts without copied
					// data.
					this._enableLoop = false;
					this._includeDataOfLastInput = false;
				}
			}
			catch (Exception ex)
			{
				Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
			}
		}

		protected override void OnResume()
		{
			base.OnResume();

			// Runs on every resume, including the return from the wizard.
			this.CutPieceAddModifyDeleteHeaderFragment.UpdateSolidCubicMeterSum();
		}

		public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
		{
			base.OnCreateContextMenu(menu, v, menuInfo);

			this.MenuInflater.Inflate(Resource.Menu.context_cutPiecesAdd, menu);
			menu.SetHeaderTitle(Resource.String.OrderPosition);
		}

		public override bool OnContextItemSelected(IMenuItem item)
		{
			try
			{
				switch (item.ItemId)
				{
					// Only the details item is handled here; every other id falls through to the
					// base class.
					case Resource.Id.context_cutPiecesModifyDelete_orderPositionDetails:
						var orderPositionDetailsDialog = new OrderPositionDetailsDialog(this._selectedOrderPosition);
						orderPositionDetailsDialog.Show(this.SupportFragmentManager, typeof(OrderPositionDetailsDialog).Name);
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

		#endregion

		#region Private

		private void FillExpandableListView()
		{
			// Enumerable.OrderBy is stable, so each later OrderBy becomes the primary key. The
			// result is sorted by buyer name, then size grade, then creation time. GroupBy keeps
			// that order within each lumber group, and the groups are then sorted by lumber name.
			// The query is deferred, so it is evaluated once by Count() and again by the foreach.
			var orderPositionsOfSelectedWorkingArea = AppHelper
				.GetOrderPositionsOfSelectedWorkingArea()
				.OrderBy(op => op.DateTimeCreated)
				.OrderBy(op => op.SizeGrade.Abbreviation)
				.OrderBy(op => op.Buyer.Name)
				.GroupBy(op => op.Lumber)
				.Select(group => new { Lumber = group.Key, OrderPositions = group })
				.OrderBy(group => group.Lumber.Name);

			if (orderPositionsOfSelectedWorkingArea.Count() > 0)
			{
				this.NoEntriesTextView.Visibility = ViewStates.Gone;

				// A new adapter replaces the old one on every fill rather than updating it.
				var adapter = new CutPiecesAddAdapter(this.LumbersBuyersExpandableListView);
				this.LumbersBuyersExpandableListView.SetAdapter(adapter);

				foreach (var item in orderPositionsOfSelectedWorkingArea)
					adapter.AddLumberGroup(item.Lumber, item.OrderPositions, this.LayoutInflater);
			}
			else
			{
				this.NoEntriesTextView.Visibility = ViewStates.Visible;
			}
		}

		private void StartInput()
		{
			// A fresh cut piece is made for each wizard run.
			this._selectedCutPiece = this._selectedOrderPosition.CreateNewCutPiece();

			var newInput = this._selectedCutPiece.CreateNewInput();
			// Numbering carries on from the value stored after the last save.
			newInput.Number = AppHelper.CurrentNumber;

			if (this._includeDataOfLastInput == true)
			{
				// Uses the last entry of CutPieces. Last() throws if the collection is empty.
				var lastInput = this._selectedOrderPosition.CutPieces.Last().CurrentInput;

				newInput.GoodsGrade = lastInput.GoodsGrade;
				newInput.Amount = lastInput.Amount;
				newInput.Length = lastInput.Length;
				newInput.Diameter = lastInput.Diameter;
				newInput.Note = lastInput.Note;
			}

			// All data travels as serialized extras. The loop flags are passed too, so the wizard
			// receives the current loop state.
			var intent = new Intent(this, typeof(WoodCutWizardActivity))
				.AddFlags(ActivityFlags.SingleTop)
				.PutExtra(typeof(OrderPosition).Name, this._selectedOrderPosition.Serialize())
				.PutExtra(typeof(CutPiece).Name, this._selectedCutPiece.Serialize())
				.PutExtra(typeof(Input).Name, newInput.Serialize())
				.PutExtra(WoodCutWizardActivity.Loop, this._enableLoop)
				.PutExtra(WoodCutWizardActivity.IncludeData, this._includeDataOfLastInput);

			// The request code is 0, and OnActivityResult does not check it.
			this.StartActivityForResult(intent, default(int));
		}
		#endregion

		#endregion
	}
}
