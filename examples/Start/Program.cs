// The start: does the Android host's part and no more. It points the stand-in at a device
// folder, starts the activity marked [Activity(MainLauncher = true)] as Android does and prints
// the screen.
using System;
using Android.App;

namespace Start
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            AndroidHost.Reset(args.Length > 0 ? args[0] : null);
            AndroidHost.StartLauncher(typeof(Cysalix.Resource).Assembly);
            Console.WriteLine(AndroidHost.DumpScreen());
            return 0;
        }
    }
}
