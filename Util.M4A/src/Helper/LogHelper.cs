/*
 * Wraps Android's Log calls so each one carries a tag fixed at construction. Every method forwards
 * to the Log method of the same level and returns its int result unchanged, with Fatal mapped to
 * Log.Wtf. The format overloads pass the format and arguments on to Log, which formats them before
 * writing.
 */
using System;
using Android.Util;
using Util.M4A.Diagnostics;
using LogPriority = Android.Util.LogPriority;

namespace Util.M4A.Helper
{
    internal sealed class LogHelper
    {
        private readonly string _tag;

        public LogHelper(string tag)
        {
            // The tag is required because every call passes it to Log.
            if (tag == null)
            {
                throw new ArgumentNullException(Member.GetName(() => tag));
            }

            _tag = tag;
        }

        /// <summary>
        /// Asks Android whether messages of this priority are enabled for the tag, so callers can
        /// check before building costly messages.
        /// </summary>
        public bool IsLoggable(LogPriority priority)
        {
            return Log.IsLoggable(_tag, priority);
        }

        public int WriteLine(LogPriority priority, string message)
        {
            // The priority argument picks the level at run time, unlike the fixed-level methods
            // below.
            return Log.WriteLine(priority, _tag, message);
        }

        public int WriteLine(LogPriority priority, string format, params object[] args)
        {
            return Log.WriteLine(priority, _tag, format, args);
        }

        public int Verbose(string message)
        {
            return Log.Verbose(_tag, message);
        }

        public int Verbose(string format, params object[] args)
        {
            return Log.Verbose(_tag, format, args);
        }

        public int Debug(string message)
        {
            return Log.Debug(_tag, message);
        }

        public int Debug(string format, params object[] args)
        {
            return Log.Debug(_tag, format, args);
        }

        public int Info(string message)
        {
            return Log.Info(_tag, message);
        }

        public int Info(string format, params object[] args)
        {
            return Log.Info(_tag, format, args);
        }

        public int Warn(string message)
        {
            return Log.Warn(_tag, message);
        }

        public int Warn(string format, params object[] args)
        {
            return Log.Warn(_tag, format, args);
        }

        public int Error(string message)
        {
            return Log.Error(_tag, message);
        }

        public int Error(string format, params object[] args)
        {
            return Log.Error(_tag, format, args);
        }

        public int Fatal(string message)
        {
            // Android's Wtf level is for conditions that should never happen, and this is the only
            // method that uses it.
            return Log.Wtf(_tag, message);
        }

        public int Fatal(string format, params object[] args)
        {
            return Log.Wtf(_tag, format, args);
        }
    }
}
