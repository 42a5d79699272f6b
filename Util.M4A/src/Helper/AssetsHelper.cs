using System.IO;
using Android.Content;
using Android.Net;
using Util.M4A.Diagnostics;

using AndroidEnvironment = Android.OS.Environment;
using JavaFile = Java.IO.File;
using JavaFileOutputStream = Java.IO.FileOutputStream;

namespace Util.M4A.Helper
{
    internal static class AssetsHelper
    {
        /// <summary>
        /// Opens the PDF, to save changes because of readonly stream from assets folder.
        /// First save into temporary file on device, then return Uri to her.
        /// </summary>
        /// <param name="context">The context to open the PDF.</param>
        /// <param name="assetsFileName">Name of the assets file.</param>
        /// <param name="fullTempFileName">Full name of the temporary file.</param>
        public static bool OpenPdf(this Context context, string assetsFileName, string fullTempFileName)
        {
            var file = new JavaFile(fullTempFileName);
            if (!file.Exists())
            {
                // Make a temp copy of read-only asset
                using (var inStream = context.Assets.Open(assetsFileName))
                using (var outstream = new JavaFileOutputStream(file))
                {
                    var buffer = new byte[1024];
                    int count;

                    // Read returns 0 at the end of the stream, which ends the copy loop.
                    while ((count = inStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        outstream.Write(buffer, 0, count);
                    }
                }
            }
            // Open PDF only if has successfully saved
            if (file.Exists())
            {
                // Create Uri and intent
                var uri = Uri.FromFile(file);
                // If no installed app handles PDF viewing, StartActivity throws instead of
                // returning false.
                var pdfIntent = new Intent(Intent.ActionView, uri);
                pdfIntent.SetDataAndType(uri, "application/pdf");
                context.StartActivity(pdfIntent);
                return true;
            }
            return false;
        }
    }
}
