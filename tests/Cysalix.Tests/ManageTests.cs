using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Widget;
using Cysalix.Activities.Management;
using Cysalix.Data;
using Xunit;

namespace Cysalix.Tests
{
    public class ManageTests : HostTest
    {
        private Activity _main;

        private void Start()
        {
            _main = AndroidHost.StartLauncher(typeof(Resource).Assembly);
            Click(AndroidHost.Dialogs.Single(), DialogButtonType.Positive);
        }

        private static void Click(Dialog dialog, DialogButtonType which) => ((AlertDialog)dialog).GetButton((int)which).PerformClick();

        private ListView List => _main.FindViewById<ListView>(Resource.Id.main_manage_orderpositionslistview);

        private static EditText Field(int id) => AndroidHost.CurrentActivity.FindViewById<EditText>(id);

        [Fact]
        public void Explore()
        {
            var op = TestData.OrderPosition();
            TestData.AddCutPiece(op, 2, 1000, 30, new DateTime(2024, 3, 2, 9, 0, 0));
            TestData.Save(op, DataDir);
            Start();
            AndroidHost.CurrentActivity.FindViewById<Android.Support.V4.View.ViewPager>(Resource.Id.pager_Main).CurrentItem = 0;
            Console.WriteLine(AndroidHost.DumpScreen());
            List.PerformItemClick(null, 0, 0);
            AndroidHost.SelectContextMenuItem(Resource.Id.menu_context_edit);
            Console.WriteLine(AndroidHost.DumpScreen());
        }
    }
}
