using System;
using System.ComponentModel;
using Java.Interop;

namespace Util.M4A.Web
{
    /// <summary>
    /// in order to be called from javascript the class has to inherit from Java.Lang.Object
    /// </summary>
    internal sealed class JavascriptNotificationListener : Java.Lang.Object
    {
        private Action<string> _action;
        public JavascriptNotificationListener(Action<string> action)
        {
            // The action is required up front, so the exported entry point never has to check for
            // a missing handler.
            if (action == null) { throw new ArgumentNullException(Diagnostics.Member.GetName(() => action)); }
            _action = action;
        }

        /// <summary>
        /// NOTE: Function name is case sensitive - be careful :-)
        /// This has to be called for the JavascriptNotificationListener to be called by postMessage
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Export("sendNotification")]
        public void _InternalCall(Java.Lang.String message)
        {
            // A null message from the page is passed on to the action as null rather than as an
            // empty string.
            string msg = message != null ? message.ToString() : null;
            _action(msg);
        }
    }
}
