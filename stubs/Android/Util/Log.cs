// Stand-in for Android's API (Android.Util: Log, LogPriority, ComplexUnitType): log lines go to standard error.
using System;

namespace Android.Util
{
    public enum LogPriority { Verbose = 2, Debug = 3, Info = 4, Warn = 5, Error = 6, Assert = 7 }

    public enum ComplexUnitType { Dip = 1 }

    public static partial class Log
    {
        public static bool IsLoggable(string tag, LogPriority level) => level >= LogPriority.Info;

        public static int WriteLine(LogPriority priority, string tag, string msg)
        {
            var line = $"{"??VDIWEA"[(int)priority]}/{tag}: {msg}";
            Console.Error.WriteLine(line);
            // Gives the length in characters of the whole formatted line, unlike Android, which
            // gives the number of bytes written.
            return line.Length;
        }

        public static int WriteLine(LogPriority priority, string tag, string format, params object[] args) => WriteLine(priority, tag, string.Format(format, args));
        public static int Verbose(string tag, string msg) => WriteLine(LogPriority.Verbose, tag, msg);
        public static int Verbose(string tag, string format, params object[] args) => WriteLine(LogPriority.Verbose, tag, format, args);
        public static int Debug(string tag, string msg) => WriteLine(LogPriority.Debug, tag, msg);
        public static int Debug(string tag, string format, params object[] args) => WriteLine(LogPriority.Debug, tag, format, args);
        public static int Info(string tag, string msg) => WriteLine(LogPriority.Info, tag, msg);
        public static int Info(string tag, string format, params object[] args) => WriteLine(LogPriority.Info, tag, format, args);
        public static int Warn(string tag, string msg) => WriteLine(LogPriority.Warn, tag, msg);
        public static int Warn(string tag, string format, params object[] args) => WriteLine(LogPriority.Warn, tag, format, args);
        public static int Error(string tag, string msg) => WriteLine(LogPriority.Error, tag, msg);
        public static int Error(string tag, string format, params object[] args) => WriteLine(LogPriority.Error, tag, format, args);
        public static int Wtf(string tag, string msg) => WriteLine(LogPriority.Assert, tag, msg);
        public static int Wtf(string tag, string format, params object[] args) => WriteLine(LogPriority.Assert, tag, format, args);
    }
}
