using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Widget;
using Xunit;
using Xunit.Abstractions;

namespace Cysalix.Tests
{
    public class CutPieceTests : HostTest
    {
        readonly ITestOutputHelper _out;
        public CutPieceTests(ITestOutputHelper o) { _out = o; }

        [Fact]
        public void Explore()
        {
            TestData.Save(TestData.OrderPosition(), DataDir);
            var main = AndroidHost.StartLauncher(typeof(Resource).Assembly);
            _out.WriteLine(AndroidHost.DumpScreen());
            ((AlertDialog)AndroidHost.Dialogs.Last()).GetButton((int)DialogButtonType.Positive).PerformClick();
            _out.WriteLine(AndroidHost.DumpScreen());
            foreach (var d in AndroidHost.Dialogs.ToList()) d.Dismiss();
            main.FindViewById<Button>(Resource.Id.addCutPiecesButton).PerformClick();
            _out.WriteLine(AndroidHost.DumpScreen());
        }
    }
}
