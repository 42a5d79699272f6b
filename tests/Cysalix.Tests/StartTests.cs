/*
 * Two xUnit tests drive the app's launcher through AndroidHost and inspect both the text screen
 * dump and real views. The first seeds two order positions into DataDir, starts the launcher, and
 * checks that the main activity opens behind a licence dialog. After accepting the dialog, it
 * checks that both positions are listed and that Data, Txt, Temp, Info.dat and Details.dat exist
 * under CysalixDir. The second checks that the main pager opens on page 1, and that moving it to
 * page 0 reaches a listener registered on the title indicator.
 */
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Support.V4.View;
using Android.Widget;
using Cysalix.ViewPagerIndicators;
using Xunit;

namespace Cysalix.Tests
{
    public class StartTests : HostTest
    {
        [Fact]
        public void Start_ShowsLicence_AfterAcceptListsPositionsAndPreparesFolders()
        {
            // Each Save call writes its own GUID-named file, and the sections "12a" and "7b" are
            // what the list assertion matches later.
            TestData.Save(TestData.OrderPosition("12a"), DataDir);
            TestData.Save(TestData.OrderPosition("7b"), DataDir);

            var activity = AndroidHost.StartLauncher(typeof(Resource).Assembly);

            string screen = AndroidHost.DumpScreen();
            Assert.Contains("Activity: Cysalix.Activities.MainActivity", screen);
            Assert.Contains("indicator_Main TitlePageIndicator", screen);
            // These assertions match the exact text layout of DumpScreen, including the two spaces
            // between the button labels.
            Assert.Contains("Dialog AlertDialog: Lizenz", screen);
            Assert.Contains("[Ablehnen]  [Akzeptieren]", screen);

            ((AlertDialog)AndroidHost.Dialogs.Single()).GetButton((int)DialogButtonType.Positive).PerformClick();

            // The accept click must close the licence dialog before the list is read.
            Assert.Empty(AndroidHost.Dialogs);
            var list = activity.FindViewById<ListView>(Resource.Id.main_manage_orderpositionslistview);
            // The list's display order is not asserted. Sorting by default string order puts "12a"
            // before "7b" because '1' sorts before '7'.
            Assert.Equal(new[] { "12a", "7b" }, Enumerable.Range(0, list.ChildCount).Select(i =>
                list.GetChildAt(i).FindViewById<TextView>(Resource.Id.OrderItemWorkingAreaSection).Text).OrderBy(s => s));
            // The folder name is passed as the failure message, so a failure names the missing
            // folder.
            foreach (var dir in new[] { "Data", "Txt", "Temp" }) Assert.True(Directory.Exists(Path.Combine(CysalixDir, dir)), dir);
            Assert.True(File.Exists(Path.Combine(CysalixDir, "Info.dat")));
            Assert.True(File.Exists(Path.Combine(CysalixDir, "Details.dat")));
        }

        [Fact]
        public void Indicator_FollowsPager()
        {
            var activity = Start();
            var indicator = activity.FindViewById<TitlePageIndicator>(Resource.Id.indicator_Main);
            var pager = activity.FindViewById<ViewPager>(Resource.Id.pager_Main);

            // Page 1 is the one that contains the safety instructions button.
            Assert.Equal(1, pager.CurrentItem);
            Assert.Contains("safetyInstructionsButton", AndroidHost.DumpScreen());

            var listener = new PageListener();
            // The listener goes on the indicator, not on the pager, so the assertion below tests
            // that selections made on the pager reach listeners registered on the indicator.
            indicator.SetOnPageChangeListener(listener);
            pager.CurrentItem = 0;

            Assert.Equal(0, listener.Selected);
            string screen = AndroidHost.DumpScreen();
            Assert.Contains("main_manage_orderpositionslistview", screen);
            Assert.DoesNotContain("safetyInstructionsButton", screen);
        }

        private sealed class PageListener : Java.Lang.Object, ViewPager.IOnPageChangeListener
        {
            /// <summary>
            /// Starts at -1 so that a missing OnPageSelected callback cannot pass as page 0.
            /// </summary>
            public int Selected = -1;
            public void OnPageScrollStateChanged(int state) { }
            public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels) { }
            public void OnPageSelected(int position) => Selected = position;
        }
    }
}
