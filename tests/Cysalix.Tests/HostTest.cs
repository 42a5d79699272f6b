using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Util.M4A.Pools;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cysalix.Tests
{
    /// <summary>
    /// Each test runs on its own device folder: the host and the program's static state start
    /// anew, as after a fresh install.
    /// </summary>
    public abstract class HostTest : IDisposable
    {
        protected readonly string DeviceDir;

        protected HostTest()
        {
            DeviceDir = Path.Combine(Path.GetTempPath(), "cysalix-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DeviceDir);
            AndroidHost.Reset(DeviceDir);
            AppHelper.DeviceInfo = null;
            AppHelper.SetOrderPositions();
            AppHelper.SelectedWorkingArea = null;
            AppHelper.DataReadable = true;
            AppHelper.CurrentNumber = 0;
            DoMaxPool.Default.ReleaseAll();
            // A new process would start with the licence dialog not yet shown.
            typeof(Cysalix.Dialogs.LicenseDialog).GetField("_isShowing", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, false);
        }

        /// <summary>
        /// Starts the program as Android does and accepts the licence in the dialog it shows.
        /// </summary>
        protected static Activity Start()
        {
            var main = AndroidHost.StartLauncher(typeof(Resource).Assembly);
            ((AlertDialog)AndroidHost.Dialogs.Last()).GetButton((int)DialogButtonType.Positive).PerformClick();
            return main;
        }

        protected string CysalixDir => Path.Combine(DeviceDir, "Cysalix");

        protected string DataDir => Path.Combine(CysalixDir, "Data");

        public void Dispose()
        {
            AndroidHost.Reset(DeviceDir);
            try { Directory.Delete(DeviceDir, true); } catch (IOException) { }
        }
    }
}
