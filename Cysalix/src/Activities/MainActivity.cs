/*
 * Hosts the app's two main pages in a swipeable pager and prepares the storage they rely on. On
 * each resume it shows the licence dialog if the licence is not accepted, then queues two tasks on
 * DoMaxPool. The first creates the app folders, empties the temp folder, writes the device details
 * and loads or creates the device info. The second reads every file the XML filter accepts in the
 * data folder into AppHelper's order list. Both report through the Remote page's status and the
 * shared DataReadable flag, and Back asks for confirmation before releasing the pool and leaving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Cysalix.Adapters;
using Cysalix.Data;
using Cysalix.Dialogs;
using Cysalix.Extensions;
using Cysalix.Fragments;
using Cysalix.ViewPagerIndicators;
using Java.IO;
using Util.M4A.AndroidFS.FilenameFilters;
using Util.M4A.Extensions;
using Util.M4A.Helper;
using Util.M4A.Pools;

namespace Cysalix.Activities
{
    [Activity(MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait)]
    internal sealed class MainActivity : FragmentActivity
    {
        private MainFragmentPagerAdapter _pagerAdaper;
        private ViewPager _viewPager;
        private PageIndicator _pageIndicator;

        /// <summary>
        /// Created once in the constructor, so the pager and the storage tasks reach the same two
        /// fragment instances.
        /// </summary>
        private readonly MainManageFragment _mainManageFragment;
        private readonly MainCutFragment _mainCutFragment;

        public MainActivity()
        {
            _mainManageFragment = new MainManageFragment();
            _mainCutFragment = new MainCutFragment();
        }

        public void UpdateGui()
        {
            this._mainCutFragment.UpdateGui();
            this._mainManageFragment.UpdateGui();
        }

        private void InitSdCardOnce()
        {
            Action task = () =>
                {
                    var cysalixDir = new Java.IO.File(AppHelper.Settings.PathToCysalixDir);

                    // Mkdir creates only the last folder of the path, so the second Exists check
                    // catches a missing parent or a failed create.
                    if (!cysalixDir.Exists())
                    {
                        cysalixDir.Mkdir();
                    }

                    if (!cysalixDir.Exists())
                    {
                        // On failure the order list is emptied and DataReadable is cleared;
                        // LoadOrderPositionsOnce checks that flag before it queues its task.
                        AppHelper.SetOrderPositions(new OrderPosition[0]);
                        AppHelper.DataReadable = false;
                        _mainCutFragment.SetStatus(Resource.String.CysalixDirDoesNotExist);
                        return;
                    }

                    // A file of that name that isn't a folder counts as the same failure, with its
                    // own message.
                    if (!cysalixDir.IsDirectory)
                    {
                        AppHelper.SetOrderPositions(new OrderPosition[0]);
                        AppHelper.DataReadable = false;
                        _mainCutFragment.SetStatus(Resource.String.CysalixIsNotDirectory);
                        return;
                    }

                    // From here the data is marked readable, and the data, text and temp folders
                    // are created if absent.
                    AppHelper.DataReadable = true;
                    _mainCutFragment.SetStatus(0);

                    cysalixDir = new Java.IO.File(AppHelper.Settings.PathToDataDir);
                    if (!cysalixDir.Exists())
                    {
                        cysalixDir.Mkdir();
                    }
                    cysalixDir = new Java.IO.File(AppHelper.Settings.PathToTxtDir);
                    if (!cysalixDir.Exists())
                    {
                        cysalixDir.Mkdir();
                    }
                    cysalixDir = new Java.IO.File(AppHelper.Settings.PathToTempDir);
                    if (!cysalixDir.Exists())
                    {
                        cysalixDir.Mkdir();
                    }
                    // Everything in the temp folder is deleted on each run, one child at a time,
                    // so a single failure is logged and the rest are still removed.
                    foreach (var tempDirChild in cysalixDir.ListFiles())
                    {
                        try
                        {
                            tempDirChild.DeleteRecursive();
                        }
                        catch (Exception ex)
                        {
                            AppHelper.Log.Error(ex.Message);
                        }
                    }

                    // The details file is rewritten on each run with the OS name and the app's
                    // version name.
                    var deviceDetails = new RemoteDeviceDetails()
                        {
                            OSName = "Android",
                            AppVersion = AppHelper.VersionName
                        };
                    deviceDetails.SaveToFile(AppHelper.Settings.PathToDetailsFile);

                    // Device info is loaded only when AppHelper holds none, and a missing record
                    // or one with an empty Guid is replaced by a new, saved one.
                    if (AppHelper.DeviceInfo == null)
                    {
                        AppHelper.DeviceInfo = RemoteDeviceInfo.Load();
                    }

                    if (AppHelper.DeviceInfo == null || AppHelper.DeviceInfo.Guid == Guid.Empty)
                    {
                        AppHelper.DeviceInfo = RemoteDeviceInfo.CreateNew();
                        AppHelper.DeviceInfo.Save();
                    }

                    // A stored ManagerVersion is cleared and the change is saved, so the device
                    // info holds none after this task.
                    if (AppHelper.DeviceInfo != null && AppHelper.DeviceInfo.ManagerVersion != null)
                    {
                        AppHelper.DeviceInfo.ManagerVersion = null;
                        AppHelper.DeviceInfo.Save();
                    }
                };

            // The task is handed to DoMaxPool under the MainCutFragment type with the argument 1,
            // and the pool decides when it runs.
            DoMaxPool.Default.Do<MainCutFragment>(task, 1);
        }

        private void LoadOrderPositionsOnce()
        {
            Action task = () =>
                {
                    var dataDir = new Java.IO.File(AppHelper.Settings.PathToDataDir);
                    // Only names accepted by the EndsWithXml filter are read, and each file is
                    // loaded on its own, so one broken order is logged and skipped.
                    Java.IO.File[] orderFiles = dataDir.ListFiles(RegexFilenameFilter.EndsWithXml);

                    var orderPositions = new List<OrderPosition>();
                    foreach (var orderFile in orderFiles)
                    {
                        try
                        {
                            OrderPosition orderPosition = OrderPosition.Load(orderFile.AbsolutePath);
                            // Load gives null for a name that is no file, e.g. a folder.
                            if (orderPosition != null)
                            {
                                orderPositions.Add(orderPosition);
                            }
                        }
                        catch (Exception ex)
                        {
                            AppHelper.Log.Error(ex.Message);
                        }
                    }
                    // OrderBy is stable, so the second sort orders by DateTimeSent and keeps
                    // creation order among equal send times.
                    OrderPosition[] orderPositionsArray = orderPositions
                        .OrderBy(op => op.DateTimeCreated)
                        .OrderBy(op => op.DateTimeSent).ToArray();
                    // The list is published and marked readable even when some files failed.
                    AppHelper.SetOrderPositions(orderPositionsArray);
                    AppHelper.DataReadable = true;
                    _mainCutFragment.SetStatus(0);

                    // Every file that gave no order counts as broken; 5 XML files with 3 loaded
                    // orders give a message with 5 and 2.
                    if (orderPositionsArray.Length < orderFiles.Length)
                    {
                        int brokenOrders = orderFiles.Length - orderPositionsArray.Length;
                        string message = Resources.GetString(Resource.String.BrokenOrdersDetected, orderFiles.Length,
                                                             brokenOrders);
                        new AlertDialog.Builder(this)
                            .SetIcon(Resource.Drawable.app_icon)
                            .SetTitle(Resources.GetString(Resource.String.Attention))
                            .SetView(new TextView(this) {Text = message})
                            .SetNegativeButton(Resource.String.Understood, (s, ea) => { })
                            .SetCancelable(false)
                            .Create()
                            .Show();
                    }

                    // With no orders at all, the status shows that none are present, replacing the
                    // reset made above.
                    if (!orderPositionsArray.Any())
                    {
                        AppHelper.DataReadable = true;
                        _mainCutFragment.SetStatus(Resource.String.NoOrdersArePresent);
                    }
                };

            // The task is queued only while DataReadable is true, keyed by the runtime type of the
            // current order list.
            if (AppHelper.DataReadable)
            {
                DoMaxPool.Default.Do(AppHelper.OrderPositions.GetType(), task, 1);
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);

                this.SetContentView(Resource.Layout.layout_activity_main);

                // Page 0 is Idents and page 1 is Remote, in the order the fragments are added, so
                // SetCurrentItem(1) opens on Remote.
                this._pagerAdaper = new MainFragmentPagerAdapter(this.SupportFragmentManager);
                _pagerAdaper.Add(this._mainManageFragment, this.GetString(Resource.String.Idents));
                _pagerAdaper.Add(this._mainCutFragment, this.GetString(Resource.String.Remote));

                _viewPager = FindViewById<ViewPager>(Resource.Id.pager_Main);
                _viewPager.Adapter = _pagerAdaper;

                _pageIndicator = FindViewById<TitlePageIndicator>(Resource.Id.indicator_Main);
                _pageIndicator.SetViewPager(_viewPager);
                _pageIndicator.SetCurrentItem(1);
            }
            catch (Exception ex)
            {
                // Setup errors are logged and shown in a danger dialog rather than ending the
                // activity.
                AppHelper.Log.Error(ex.Message);
                this.ShowDangerDialog(Resource.String.UnexpectedException, ex.Message);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            try
            {
                // The licence dialog appears on each resume until the setting records acceptance,
                // and the storage tasks are queued either way.
                if (!AppHelper.Settings.IsLicenseAccepted)
                {
                    LicenseDialog.Show(this, true);
                }

                // Both are called on every resume, and LoadOrderPositionsOnce checks DataReadable
                // as it stands at its own call.
                this.InitSdCardOnce();
                this.LoadOrderPositionsOnce();
            }
            catch (Exception ex)
            {
                AppHelper.Log.Error(ex.Message);
                this.ShowDangerDialog(Resource.String.UnexpectedException, ex.Message);
            }
        }

        public override void OnBackPressed()
        {
            // Back only opens this dialog, and the activity closes only through the OK button; the
            // dialog can't be dismissed by tapping outside it or pressing Back.
            var exitDialog = new AlertDialog.Builder(this)
                .SetIcon(Resource.Drawable.app_icon)
                .SetTitle(Resource.String.Attention)
                .SetView(new TextView(this) {Text = Resources.GetString(Resource.String.ExitDialog)})
                .SetNegativeButton(Resource.String.Cancel, (s, ea) => { })
                .SetPositiveButton(Resource.String.Ok, (s, ea) =>
                    {
                        // The pool is released before the base Back handling closes the activity.
                        DoMaxPool.Default.ReleaseAll();
                        this.CallBaseOnBackPressed();
                    })
                .SetCancelable(false)
                .Create();

            exitDialog.Show();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);
            this.MenuInflater.Inflate(Resource.Menu.menu_main, menu);
            // Returning true lets the inflated menu be shown.
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                // Each item returns what its helper reports as the handled result.
                switch (item.ItemId)
                {
                    case Resource.Id.optionsmenuitem_Main_Configuration:
                    return AppHelper.Settings.ShowBy(this);
                    case Resource.Id.optionsmenuitem_Main_Abbreviations:
                    return AbbreviationsDialog.Show(this);
                    case Resource.Id.optionsmenuitem_Main_Manual:
                    return AssetsHelper.OpenPdf(this, AppHelper.Settings.ManualFileName,
                                                AppHelper.Settings.PathToManualFile);
                    case Resource.Id.optionsmenuitem_Main_License:
                    return LicenseDialog.Show(this, false);
                    case Resource.Id.optionsmenuitem_Main_Information:
                    return InfoAboutDialog.Show(this);
                    default:
                    // Other items go to the base options handler.
                    return base.OnOptionsItemSelected(item);
                }
            }
            catch (Exception ex)
            {
                // A failing item is logged and shown in a danger dialog, and false reports it as
                // not handled.
                AppHelper.Log.Error(ex.Message);
                this.ShowDangerDialog(Resource.String.UnexpectedException, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Gives the dialog's OK handler the default Back behaviour that this class overrides.
        /// </summary>
        private void CallBaseOnBackPressed()
        {
            base.OnBackPressed();
        }
    }
}
