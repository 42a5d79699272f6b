/*
 * Android background task that shows a modal progress dialog while RunInBackground runs and raises
 * PostExecuted when the task finishes. The dialog is built in the constructor and shown before the
 * work starts. It advances one step for each progress report and is dismissed before the event
 * fires.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;

namespace Util.M4A
{
    internal abstract class AsyncProgressDialogTask<TParams, TProgress, TResult> : AsyncTask<TParams, TProgress, TResult>
    {
        protected readonly ProgressDialog Dialog;

        public event EventHandler PostExecuted;

        protected abstract override TResult RunInBackground(params TParams[] @params);

        public AsyncProgressDialogTask(Activity activity)
        {
            Dialog = new ProgressDialog(activity)
                        {
                            OwnerActivity = activity,
                            Max = 0
                        };
            // Not cancelable, so the user cannot close the dialog before the task ends.
            Dialog.SetCancelable(false);
        }

        protected override void OnPreExecute()
        {
            Dialog.Show();
        }

        protected override void OnProgressUpdate(params TProgress[] values)
        {
            // Each progress report adds one step, whatever values are passed.
            Dialog.IncrementProgressBy(1);
        }

        protected override void OnPostExecute(Java.Lang.Object result)
        {
            Dialog.Dismiss();
            PostExecuted?.Invoke(this, EventArgs.Empty);
        }
    }
}
