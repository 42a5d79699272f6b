/*
 * Asks the injected email retriever for its valid message numbers on a background thread while a
 * spinner dialog is shown. The int array it returns matches the input type of the download task.
 */
using Android.App;
using Cysalix.Models;
using Util.M4A;
using Resources = Android.Content.Res;

namespace Cysalix.Tasks
{
    internal class FindEmailsTask : AsyncProgressDialogTask<object, object, int[]>
    {
        private readonly EmailRetriever _emailRetriever;

        public FindEmailsTask(
            Activity activity, 
            EmailRetriever emailRetriever)
            :base(activity)
        {
            Dialog.SetIcon(Resource.Drawable.icon);

            Resources.Resources res = activity.Resources;
            Dialog.SetTitle(res.GetString(Resource.String.progressDialogTitle_GetEmails));
            Dialog.SetMessage(res.GetString(Resource.String.FindingEmails));
            Dialog.SetProgressStyle(ProgressDialogStyle.Spinner);

            _emailRetriever = emailRetriever;
        }

        /// <summary>
        /// The parameters are ignored, so the task runs without any input.
        /// </summary>
        protected override int[] RunInBackground(params object[] notUsed)
        {
            return _emailRetriever.GetValidMessageNumbers();
        }
    }
}
