/*
 * Manages the list of order positions on the main screen. A button opens an options dialog that
 * starts the edit or QR-scan activity or fetches positions from a POP3 mailbox. Results from the
 * activities come back through OnActivityResult, and mailbox results through task callbacks.
 * Tapping a list item opens a context menu to edit, duplicate or delete it. Every change goes into
 * the shared AppHelper.OrderPositions list and is then shown by rebuilding the adapter. When the
 * list turns empty or stops being empty, the hosting MainActivity is asked to update its GUI.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Cysalix.Activities;
using Cysalix.Activities.Management;
using Cysalix.Adapters;
using Cysalix.Data;
using Cysalix.Extensions;
using Cysalix.Models;
using Cysalix.Tasks;
using Util.M4A.Extensions;
using Cysalix.Views;

namespace Cysalix.Fragments
{
    internal sealed class MainManageFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Set once the handlers are attached in OnResume, so later resumes don't attach them
        /// again.
        /// </summary>
        private bool _isInitialized;
        /// <summary>
        /// The position the context menu acts on. It is set on item click and cleared once a menu
        /// action is done or cancelled.
        /// </summary>
        private OrderPosition _selectedOrderPosition;
        /// <summary>
        /// Kept so the option buttons can dismiss the dialog before running their action.
        /// </summary>
        private AlertDialog _showRetrieveOptionsAlertDialog;

        /// <summary>
        /// Looked up from View on each access, so it is valid only while the fragment has a view.
        /// </summary>
        private ListView OrderPositionsListView
        {
            get { return View.FindViewById<ListView>(Resource.Id.main_manage_orderpositionslistview); }
        }

        private Button ShowRetrieveOptionsButton
        {
            get { return View.FindViewById<Button>(Resource.Id.main_manage_showretrieveoptionsbutton); }
        }

        public void UpdateGui()
        {}

        /// <summary>
        /// Builds a new adapter from the whole shared list each time, so the list view matches
        /// AppHelper.OrderPositions after every change.
        /// </summary>
        private void FillListView()
        {
            var adapter = new EntityArrayAdapter<OrderPosition, OrderPositionEditItemView>(Activity);
            adapter.AddAll(AppHelper.OrderPositions);
            OrderPositionsListView.Adapter = adapter;
        }

        /// <summary>
        /// Connecting and authenticating run on the calling thread. Finding and then downloading
        /// messages run as two chained tasks, and the second starts from the first one's completion
        /// handler.
        /// </summary>
        private void RetrieveOrderPositionsAsync()
        {
            try
            {
                // Clickable stays false until a path ends, so the button can't start a second
                // retrieval while one is running. Every exit path, including each catch, sets it
                // back.
                ShowRetrieveOptionsButton.Clickable = false;

                // Missing mail settings open the settings screen instead of connecting.
                if (!AppHelper.Settings.HasValidEmailPop3Settings)
                {
                    Toast.MakeText(Activity, Resource.String.emailretrieve_error_settings, ToastLength.Long).Show();
                    AppHelper.Settings.ShowBy(Activity);
                    ShowRetrieveOptionsButton.Clickable = true;
                    return;
                }

                var emailRetriever = new EmailRetriever();
                emailRetriever.Connect();
                emailRetriever.Authenticate();

                var findEmailsTask = new FindEmailsTask(Activity, emailRetriever);

                // Runs when the find task has finished; its result becomes the input of the
                // download task.
                findEmailsTask.PostExecuted +=
                    (s, ea) =>
                        {
                            try
                            {
                                var downloadEmailsTask = new DownloadEmailsTask(Activity, emailRetriever);

                                downloadEmailsTask.PostExecuted +=
                                    (s2, ea2) =>
                                        {
                                            try
                                            {
                                                // Each result is one parsed message carrying its
                                                // order positions and its message number.
                                                var emailResults = downloadEmailsTask.GetResult();
                                                // Captured before anything is added, so the change
                                                // from empty to filled can be detected further down.
                                                bool hadNoOrderPositions = AppHelper.OrderPositions.Count == 0;

                                                foreach (EmailResult
                                                    emailResult in emailResults)
                                                {
                                                    foreach (OrderPosition
                                                        orderPosition in emailResult.OrderPositions)
                                                    {
                                                        // Each received position is stored as an emptied
                                                        // copy, saved, and then added to the shared list.
                                                        var emtiedCopy = orderPosition.CreateEmptiedCopy();
                                                        emtiedCopy.Save();
                                                        AppHelper.OrderPositions.Add(emtiedCopy);
                                                    }

                                                    // The message is deleted from the mailbox once its
                                                    // positions are stored.
                                                    emailRetriever.Delete(emailResult.MessageNumber);
                                                }

                                                // Counts the messages that produced no result. With
                                                // 5 messages and 3 results, 2 remain and the warning
                                                // dialog is shown.
                                                var remainingMessages = emailRetriever.MessageCount - emailResults.Length;

                                                if (remainingMessages > 0)
                                                {
                                                    Activity.ShowDangerDialog(Resource.String.warning, Resource.String.emailretrieve_error_parseerror);
                                                }

                                                // Ends the mailbox session opened at the start of
                                                // the retrieval.
                                                emailRetriever.Disconnect();
                                                emailRetriever = null;

                                                // With no results the list is not rebuilt; only a
                                                // toast is shown.
                                                if (!emailResults.Any())
                                                {
                                                    Toast.MakeText(Activity, Resource.String.emailretrieve_noitems, ToastLength.Long).Show();
                                                    ShowRetrieveOptionsButton.Clickable = true;
                                                    return;
                                                }

                                                FillListView();
                                                ShowRetrieveOptionsButton.Clickable = true;

                                                // Going from empty to received positions lets
                                                // MainActivity update its GUI for the former empty
                                                // state.
                                                if (hadNoOrderPositions && AppHelper.OrderPositions.Count > 0)
                                                {
                                                    ((MainActivity) Activity).UpdateGui();
                                                }
                                            }
                                            catch (Exception e)
                                            {
                                                // Errors while storing results land here, and
                                                // positions already added stay in the list.
                                                ShowRetrieveOptionsButton.Clickable = true;

                                                Toast.MakeText(Activity, e.Message, ToastLength.Long).Show();
                                            }
                                        };

                                // Starts the download with the messages the find task returned.
                                downloadEmailsTask.Execute(findEmailsTask.GetResult());
                            }
                            catch (Exception e)
                            {
                                ShowRetrieveOptionsButton.Clickable = true;

                                Toast.MakeText(Activity, e.Message, ToastLength.Long).Show();
                            }
                        };

                findEmailsTask.Execute();
            }
            catch (Exception e)
            {
                // Catches failures in the synchronous part, such as connecting, authenticating or
                // starting the find task.
                ShowRetrieveOptionsButton.Clickable = true;

                Toast.MakeText(Activity, e.Message, ToastLength.Long).Show();
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = inflater.Inflate(Resource.Layout.main_manage, container, false);

            return view;
        }

        /// <summary>
        /// Shared wrapper for the three options. It closes the options dialog, disables the button
        /// while the action runs and turns it back on afterwards. Any exception is shown in an
        /// error dialog.
        /// </summary>
        private void SelectAndRunAction(Action action)
        {
            try
            {
                _showRetrieveOptionsAlertDialog.Dismiss();
                ShowRetrieveOptionsButton.Enabled = false;

                action();
            }
            catch (Exception e)
            {
                AppHelper.Log.Error(e.Message);

                Activity.ShowDangerDialog(Resource.String.error, e.Message);
            }
            finally
            {
                // Because the retrieval only starts tasks, Enabled comes back at once; the
                // retrieval guards the button through Clickable instead.
                ShowRetrieveOptionsButton.Enabled = true;
            }
        }

        private void SelectAndRunActivity<TActivity>()
            where TActivity : Activity
        {
            Action action = () =>
                {
                    var intent = new Intent(Activity, typeof (TActivity));
                    // Both activities use request code 0, so OnActivityResult tells them apart
                    // only by the data they return.
                    StartActivityForResult(intent, 0);
                };

            SelectAndRunAction(action);
        }

        public override void OnResume()
        {
            base.OnResume();

            try
            {
                // OnResume runs on every return to the fragment, but the handlers must be attached
                // only once.
                if (!_isInitialized)
                {
                    OrderPositionsListView.ItemClick +=
                        (sender, e) =>
                            {
                                // The adapter set by FillListView is an ArrayAdapter of order
                                // positions, so the tapped item is read from it by position.
                                var adapter = (ArrayAdapter<OrderPosition>) OrderPositionsListView.Adapter;
                                _selectedOrderPosition = adapter.GetItem(e.Position);

                                // Registering only while the menu opens lets this fragment build
                                // the menu on a tap, while a long press does not open it.
                                RegisterForContextMenu(OrderPositionsListView);
                                Activity.OpenContextMenu(OrderPositionsListView);
                                UnregisterForContextMenu(OrderPositionsListView);
                            };

                    ShowRetrieveOptionsButton.Click +=
                        delegate
                            {
                                try
                                {
                                    // A new options view and dialog are built on each click, and
                                    // the field holds the latest one.
                                    var view = Activity.LayoutInflater.Inflate(Resource.Layout.main_manage_selectoption, null);

                                    var editOrderPositionButton = view.FindViewById<Button>(Resource.Id.editorderposition_button);
                                    editOrderPositionButton.Click += (s, ea) => SelectAndRunActivity<OrderPositionEditActivity>();

                                    var scanQrButton = view.FindViewById<Button>(Resource.Id.scanqr_button);
                                    scanQrButton.Click += (s, ea) => SelectAndRunActivity<QrScannerActivity>();

                                    var retrieveOrderPositionsButton = view.FindViewById<Button>(Resource.Id.retrieveorderpositions_button);
                                    // The retrieval runs through the same wrapper, so the options
                                    // dialog closes before the mailbox is contacted.
                                    retrieveOrderPositionsButton.Click += (s, ea) => SelectAndRunAction(RetrieveOrderPositionsAsync);

                                    _showRetrieveOptionsAlertDialog =
                                        new AlertDialog.Builder(Activity)
                                            .SetTitle(Resource.String.main_retrieve)
                                            .SetIcon(Resource.Drawable.main_retrieve)
                                            .SetView(view)
                                            .Create();

                                    _showRetrieveOptionsAlertDialog.Show();
                                }
                                catch (Exception e)
                                {
                                    AppHelper.Log.Error(e.Message);

                                    Activity.ShowDangerDialog(Resource.String.error, e.Message);
                                }
                            };

                    _isInitialized = true;
                }

                // The list is rebuilt on every resume so changes made elsewhere show up.
                UpdateGui();
                FillListView();
            }
            catch (Exception e)
            {
                AppHelper.Log.Error(e.Message);

                Activity.ShowDangerDialog(Resource.String.error, e.Message);
            }
        }

        /// <summary>
        /// Handles results of the edit and scanner activities. On success, the data holds the XML
        /// file name of the saved position under the OrderPosition type name.
        /// </summary>
        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            try
            {
                // Other result codes, such as cancelled, leave the list as it is.
                if (resultCode == (int) Result.Ok)
                {
                    string fullXmlFileName = data.GetStringExtra(typeof (OrderPosition).Name);
                    // Loaded from file so the list holds the saved state.
                    OrderPosition orderPosition = OrderPosition.Load(fullXmlFileName);
                    // The file name serves as identity: a name not yet in the list means a new
                    // position.
                    bool isNewOrderPosition = !AppHelper.OrderPositions.Any(op => op.FullXmlFileName == fullXmlFileName);

                    if (isNewOrderPosition)
                    {
                        AppHelper.OrderPositions.Add(orderPosition);

                        // A count of 1 after adding means the list was empty before.
                        if (AppHelper.OrderPositions.Count == 1)
                        {
                            //Wird aufgrund "leerer Position" benötigt
                            var activity = (MainActivity) Activity;
                            activity.UpdateGui();
                        }

                        Toast.MakeText(Activity, Resource.String.main_manage_add_success, ToastLength.Short).Show();
                    }
                    else
                    {
                        // Pairs each position with its index to find the one entry with the same
                        // file name. Single throws if no entry or several entries match, and the
                        // catch below reports that.
                        var orderPositionsWithIndexes =
                            AppHelper.OrderPositions.Select((op, i) => Tuple.Create(op, i));
                        int existingIndex =
                            orderPositionsWithIndexes.Where(t => t.Item1.FullXmlFileName == fullXmlFileName)
                                .Select(t => t.Item2).Single();

                        // Replacing in place keeps the position's place in the list; for example,
                        // a match at index 1 of 3 entries swaps only that entry.
                        AppHelper.OrderPositions[existingIndex] = orderPosition;

                        Toast.MakeText(Activity, Resource.String.main_manage_modify_success, ToastLength.Short).Show();
                    }
                }
            }
            catch (Exception e)
            {
                AppHelper.Log.Error(e.Message);

                Activity.ShowDangerDialog(Resource.String.error, e.Message);
            }
        }

        /// <summary>
        /// Runs when OpenContextMenu is called on the list while the item click handler has it
        /// registered.
        /// </summary>
        public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
        {
            base.OnCreateContextMenu(menu, v, menuInfo);

            Activity.MenuInflater.Inflate(Resource.Menu.main_manage_context, menu);
            menu.SetHeaderTitle(Resource.String.main_manage_context_title);
        }

        public override bool OnContextItemSelected(IMenuItem item)
        {
            try
            {
                switch (item.ItemId)
                {
                    // Edit hands the file name to the edit activity; its result comes back through
                    // OnActivityResult.
                    case Resource.Id.menu_context_edit:
                        var intent = new Intent(Activity, typeof (OrderPositionEditActivity)).
                            PutExtra(typeof (OrderPosition).Name, _selectedOrderPosition.FullXmlFileName);
                        StartActivityForResult(intent, 0);
                        _selectedOrderPosition = null;
                        return true;

                    case Resource.Id.menu_context_duplicate:
                        // Before saving, the copy gets a new creation and sent time (both the same
                        // moment), the manual record state and the current app version.
                        var newOrderPosition = _selectedOrderPosition.CreateEmptiedCopy();
                        var time = DateTime.Now;

                        newOrderPosition.DateTimeCreated = time;
                        newOrderPosition.DateTimeSent = time;
                        newOrderPosition.RecordState = RecordStateEnum.Manually;
                        newOrderPosition.ManagerVersion = AppHelper.VersionName;
                        newOrderPosition.Save();
                        // Reloaded from its file after saving, so the list entry matches what was
                        // saved.
                        newOrderPosition = OrderPosition.Load(newOrderPosition.FullXmlFileName);
                        AppHelper.OrderPositions.Add(newOrderPosition);

                        _selectedOrderPosition = null;
                        FillListView();
                        Toast.MakeText(Activity, Resource.String.main_manage_duplicate_success, ToastLength.Short).Show();
                        return true;

                    case Resource.Id.menu_context_remove:
                        // Deletion asks for confirmation first, and the position is deleted only
                        // from the positive button.
                        var dialogMessageTextView = new TextView(Activity) { Text = Resources.GetString(Resource.String.main_cutpiece_delete_message) };
                        dialogMessageTextView.SetTypeface(null, TypefaceStyle.Bold);

                        var dialog =
                            new AlertDialog.Builder(Activity)
                                .SetIcon(Resource.Drawable.error)
                                .SetTitle(Resource.String.warning)
                                .SetView(dialogMessageTextView)
                                .SetPositiveButton(
                                    Resource.String.delete, (s, ea) =>
                                        {
                                            // Deletes the stored position, then removes it from
                                            // the shared list, before clearing the selection.
                                            _selectedOrderPosition.Delete();
                                            AppHelper.OrderPositions.Remove(_selectedOrderPosition);

                                            _selectedOrderPosition = null;

                                            // Zero entries after removal means the list has just
                                            // become empty.
                                            if (AppHelper.OrderPositions.Count == 0)
                                            {
                                                //Wird aufgrund "leerer Position" benötigt
                                                var activity = (MainActivity)Activity;
                                                activity.UpdateGui();
                                            }

                                            FillListView();
                                           
                                            Toast.MakeText(Activity, Resource.String.main_manage_delete_success, ToastLength.Short).Show();
                                        })
                                .SetNegativeButton(
                                    Resource.String.cancel, (s, ea) =>
                                        {
                                            // Cancelling only clears the selection.
                                            _selectedOrderPosition = null;
                                        })
                                .SetCancelable(true)
                                .Create();

                        // Button images are set on the built dialog before it is shown.
                        dialog.SetButtonImage(DialogButtonType.Negative, Resources.GetDrawable(Resource.Drawable.ic_action_cancel));
                        dialog.SetButtonImage(DialogButtonType.Positive, Resources.GetDrawable(Resource.Drawable.ok_small));

                        dialog.Show();

                        return true;

                    default:
                        // Items not handled here go to the base class.
                        return base.OnContextItemSelected(item);
                }
            }
            catch (Exception e)
            {
                AppHelper.Log.Error(e.Message);

                Activity.ShowDangerDialog(Resource.String.error, e.Message);

                // After the error is shown, false reports the item as not handled.
                return false;
            }
        }
    }
}
