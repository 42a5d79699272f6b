/*
 * Downloads a list of messages on a background thread, one message number at a time, through the
 * injected email retriever, and shows a horizontal progress dialog while it runs. The dialog
 * maximum is set to the number of requested messages, and progress is published after each
 * retrieval. Results come back in the same order as the input numbers.
 */
using System.Collections.Generic;
using Android.App;
using Cysalix.Models;
using Util.M4A;

namespace Cysalix.Tasks
{
    internal class DownloadEmailsTask: AsyncProgressDialogTask<int, object, EmailResult[]>
    {
        private readonly EmailRetriever _emailRetriever;

        public DownloadEmailsTask(
            Activity activity, 
            EmailRetriever emailRetriever)
            :base(activity)
        {
            Dialog.SetIcon(Resource.Drawable.icon);
            Dialog.SetTitle(activity.Resources.GetString(Resource.String.progressDialogTitle_GetEmails));
            Dialog.SetMessage(activity.Resources.GetString(Resource.String.EmailsDownloadingAndParsing));
            Dialog.SetProgressStyle(ProgressDialogStyle.Horizontal);

            _emailRetriever = emailRetriever;
        }

        protected override EmailResult[] RunInBackground(params int[] messageNumbers)
        {
            // With no message numbers the maximum becomes zero, the loop is skipped and an empty
            // array is returned.
            Dialog.Max = messageNumbers.Length;
            var mailResults = new List<EmailResult>();
            foreach (var messageNumber in messageNumbers)
            {
                var mailResult = _emailRetriever.Retrieve(messageNumber);
                mailResults.Add(mailResult);
                PublishProgress();
            }

            return mailResults.ToArray();
        }
    }
}
