/*
 * Shows the main menu for cutting work. It has a panel of buttons, and each button lets the user
 * pick a working area and then opens one activity. It also shows a status line, the device GUID
 * and the current user's name, which comes from a sibling fragment. OnResume wires the buttons
 * once and then calls UpdateGui, which refreshes everything from AppHelper, before offering the
 * safety instructions. The button panel is visible only while AppHelper.OrderPositions holds
 * entries. SetStatus only stores a string resource id, and that id is displayed at the next
 * UpdateGui.
 */
using System;
using System.Linq;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

using Cysalix.Activities.Emergency;
using Cysalix.Activities.Work;
using Cysalix.Activities.WoodCut;
using Cysalix.Adapters;
using Cysalix.Data;
using Cysalix.Dialogs;
using Cysalix.Extensions;

using Util.M4A.Pools;

namespace Cysalix.Fragments
{
    using Android.Support.V4.App;

    internal sealed class MainCutFragment : Fragment
    {
        #region PRIVATE

        #region PROPERTIES

        /// <summary>
        /// Found by id through the hosting activity's fragment manager, not inside this fragment's
        /// view, so the activity layout must hold currentUserFragment. The cast throws if that slot
        /// holds a different fragment type.
        /// </summary>
        private CurrentUserFragment CurrentUserFragment
        {
            get { return (CurrentUserFragment)this.Activity.SupportFragmentManager.FindFragmentById(Resource.Id.currentUserFragment); }
        }

        /// <summary>
        /// These view properties search this.View on every access, so they work only after
        /// OnCreateView has returned the inflated view.
        /// </summary>
        private LinearLayout ControlLinearLayout { get { return this.View.FindViewById<LinearLayout>(Resource.Id.controlLinearLayout); } }

        private Button SafetyInstructionsButton { get { return this.View.FindViewById<Button>(Resource.Id.safetyInstructionsButton); } }

        private Button AddCutPiecesButton { get { return this.View.FindViewById<Button>(Resource.Id.addCutPiecesButton); } }

        private Button ModifyDeleteCutPieceButton { get { return this.View.FindViewById<Button>(Resource.Id.modifyDeleteCutPieceButton); } }

        private Button ScmCalculatorButton { get { return this.View.FindViewById<Button>(Resource.Id.scmCalculatorButton); } }

        private Button ShowRescuePointsButton { get { return this.View.FindViewById<Button>(Resource.Id.showRescuePointsButton); } }

        private TextView ErrorTextView { get { return this.View.FindViewById<TextView>(Resource.Id.errorTextView); } }

        private TextView DeviceGuidTextView { get { return this.View.FindViewById<TextView>(Resource.Id.deviceGuidTextView); } }

        #endregion

        /// <summary>
        /// Set once the click handlers are attached. OnResume runs on every resume, and without
        /// this flag each resume would add another handler to every button.
        /// </summary>
        private bool _isInitialized;

        /// <summary>
        /// String resource id that UpdateGui displays in the error text. The value 0 means no
        /// status, and then the text is emptied and hidden.
        /// </summary>
        private int _statusTextResourceId { get; set; }

        #region Methods

        /// <summary>
        /// Calling with no argument stores 0, which clears the status at the next UpdateGui;
        /// nothing on screen changes until then.
        /// </summary>
        public void SetStatus(int statusTextResourceId = default(int))
        {
            this._statusTextResourceId = statusTextResourceId;
        }

        public void UpdateGui()
        {
            this.CurrentUserFragment.UpdateUserName();

            var orderPositionsAvailable = AppHelper.OrderPositions.Any();

            if (orderPositionsAvailable)
            {
                this.ControlLinearLayout.Visibility = ViewStates.Visible;
                // Positions received without a resume, e.g. by e-mail, end the "no orders" status.
                if (this._statusTextResourceId == Resource.String.NoOrdersArePresent) this.SetStatus();
            }
            else
            {
                this.ControlLinearLayout.Visibility = ViewStates.Gone;
                // With no order positions, DoMaxPool.Default is released for the key of this
                // fragment type and for the runtime type of the positions collection.
                DoMaxPool.Default.Release<MainCutFragment>();
                DoMaxPool.Default.Release(AppHelper.OrderPositions.GetType());
            }

            if (this._statusTextResourceId == default(int))
            {
                this.ErrorTextView.Text = string.Empty;
                this.ErrorTextView.Visibility = ViewStates.Gone;
            }
            else
            {
                this.ErrorTextView.Text = this.Resources.GetString(this._statusTextResourceId);
                this.ErrorTextView.Visibility = ViewStates.Visible;
            }

            // The GUID line is hidden when there is no device info or its Guid equals Guid.Empty.
            if (AppHelper.DeviceInfo == null || AppHelper.DeviceInfo.Guid == Guid.Empty)
            {
                this.DeviceGuidTextView.Visibility = ViewStates.Gone;
            }
            else
            {
                // Guid.ToString() gives lowercase hex in 8-4-4-4-12 groups; uppercasing and adding
                // braces turns 3f2504e0-4f89-11d3-9a0c-0305e82c3301 into
                // {3F2504E0-4F89-11D3-9A0C-0305E82C3301}.
                var guidString = "{" + AppHelper.DeviceInfo.Guid.ToString().ToUpper() + "}";
                this.DeviceGuidTextView.Text = guidString;
                this.DeviceGuidTextView.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Hands the dialog display to DoMaxPool.Default under the SafetyInstructionsDialog key
        /// with a count argument of 1, and does so only when AppHelper.DataReadable is true. The
        /// button handlers in OnResume show the dialog directly instead.
        /// </summary>
        private void ShowSafetyInstructionsOnce()
        {
            var showSafetyInstructions = new Action(() => SafetyInstructionsDialog.Show(this.Activity.SupportFragmentManager));
            if (AppHelper.DataReadable)
            {
                DoMaxPool.Default.Do<SafetyInstructionsDialog>(showSafetyInstructions, 1);
            }
        }
        #endregion

        /// <summary>
        /// Builds a list dialog of working areas. Tapping a row stores the choice in
        /// AppHelper.SelectedWorkingArea, starts TActivity and closes the dialog. Exceptions while
        /// building the dialog are only logged, so the tapped button then shows nothing.
        /// </summary>
        private void SelectWorkingAreaAndRun<TActivity>() where TActivity : FragmentActivity
        {
            try
            {
                var adapter = new WorkingAreaSelectionAdapter(this.Activity);
                adapter.SetDropDownViewResource(Resource.Layout.listview_selectionitem_workingareaselection);
                adapter.Fill();

                var listView = new ListView(this.Activity);
                listView.Adapter = adapter;
                {
                    listView.SetBackgroundResource(Resource.Drawable.list_selector);
                }
                var dlg = new AlertDialog.Builder(this.Activity)
                    .SetTitle(Resource.String.dialog_selectworkarea_title)
                    .SetView(listView)
                    .Create();
                // Attached after Create because the handler dismisses dlg, which must already be
                // assigned.
                listView.ItemClick += (s, e) =>
                {
                    // Row 0 stores null, meaning no working area, instead of an adapter item. Any
                    // later row stores the item at that position; for example, tapping row 2
                    // selects adapter.GetItem(2).
                    AppHelper.SelectedWorkingArea = e.Position > default(int) ? adapter.GetItem(e.Position) : default(WorkingArea);
                    this.Activity.StartActivity(typeof(TActivity));
                    dlg.Dismiss();
                };
                dlg.Show();
            }
            catch (Exception e)
            {
                AppHelper.Log.Error(e.Message);
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = inflater.Inflate(Resource.Layout.fragment_cut_mainmenu, container, false);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            try
            {
                if (!this._isInitialized)
                {
                    this.ControlLinearLayout.Visibility = ViewStates.Gone;

                    this.SafetyInstructionsButton.Click += (s, ea) => SafetyInstructionsDialog.Show(this.Activity.SupportFragmentManager);
                    // A long click calls the same Show with an extra true argument.
                    this.SafetyInstructionsButton.LongClick += (s, ea) => SafetyInstructionsDialog.Show(this.Activity.SupportFragmentManager, true);
                    this.AddCutPiecesButton.Click += (s, ea) => this.SelectWorkingAreaAndRun<CutPiecesAddActivity>();
                    this.ModifyDeleteCutPieceButton.Click += (s, ea) => this.SelectWorkingAreaAndRun<CutPiecesModifyDeleteActivity>();
                    this.ScmCalculatorButton.Click += (s, ea) => this.SelectWorkingAreaAndRun<ScmCalculatorActivity>();
                    this.ShowRescuePointsButton.Click += (s, ea) => this.SelectWorkingAreaAndRun<ShowRescuePointsActivity>();

                    this.CurrentUserFragment.RegisterLongClick();

                    this._isInitialized = true;
                }

                // Runs on every resume, not just the first, so order positions, status and device
                // info changed elsewhere show up when the user returns.
                this.UpdateGui();
                this.ShowSafetyInstructionsOnce();
            }
            catch (Exception exception)
            {
                // Any failure during setup or refresh is logged and shown in a danger dialog, so
                // the resume does not end in an unhandled exception.
                AppHelper.Log.Error(exception.Message);
                this.Activity.ShowDangerDialog(Resource.String.dialog_title_error, exception.Message);
            }
        }
        #endregion
    }
}
