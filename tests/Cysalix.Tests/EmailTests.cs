/*
 * Tests mail retrieval from start to end against a local POP3 server. A test stores the server's
 * settings in the default shared preferences and drives the manage page's retrieve option through
 * `Retrieve`. It then checks the position files written to the data folder, the list, the server's
 * remaining mail and the screen. Without stored settings, retrieval stops with a toast and opens
 * the settings screen.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Preferences;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Cysalix.Activities;
using Cysalix.Data;
using MimeKit;
using Xunit;

namespace Cysalix.Tests
{
    public class EmailTests : HostTest
    {
        private static string Text(int id) => Application.Context.GetString(id);

        /// <summary>
        /// Starts the program, accepts the licence, goes to the manage page and chooses "retrieve"
        /// in its options dialog; returns the manage page's list.
        /// </summary>
        private static ListView Retrieve()
        {
            var main = Start();
            // The retrieve button is on the first pager page.
            main.FindViewById<ViewPager>(Resource.Id.pager_Main).CurrentItem = 0;
            main.FindViewById<Button>(Resource.Id.main_manage_showretrieveoptionsbutton).PerformClick();
            AndroidHost.Dialogs.Last().FindViewById<Button>(Resource.Id.retrieveorderpositions_button).PerformClick();
            return main.FindViewById<ListView>(Resource.Id.main_manage_orderpositionslistview);
        }

        [Fact]
        public void Retrieve_saves_emptied_copies_of_the_attached_positions_and_deletes_only_that_mail()
        {
            // Disposing the server at the end of the test frees its port.
            using var server = new Pop3Server();
            var zip = new MemoryStream();
            // `leaveOpen` keeps the stream readable after the archive is disposed. Disposing it
            // first writes the finished zip before `ToArray` reads it.
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
                foreach (var section in new[] { "12a", "7b" })
                {
                    var orderPosition = TestData.OrderPosition(section);
                    TestData.AddCutPiece(orderPosition, 1, 400, 22, new DateTime(2024, 3, 4));
                    // Each entry holds one position with a cut piece, so `Assert.Empty` below
                    // shows that retrieval strips the cut pieces.
                    using var writer = new StreamWriter(archive.CreateEntry(section + ".xml").Open());
                    writer.Write(orderPosition.Serialize());
                }
            var orders = new BodyBuilder();
            orders.Attachments.Add("HMM2HMA.zip", zip.ToArray());
            server.AddMail(new MimeMessage { Subject = "Aufträge", Body = orders.ToMessageBody() });
            // A second mail without an attachment must be left on the server.
            server.AddMail(new MimeMessage { Subject = "Gruß", Body = new TextPart("plain") { Text = "Ohne Anhang" } });
            // The keys come from the same string resources the program reads. `Commit` writes them
            // before retrieval starts.
            PreferenceManager.GetDefaultSharedPreferences(Application.Context).Edit()
                .PutString(Text(Resource.String.SettingPop3Server), Pop3Server.Host)
                .PutString(Text(Resource.String.SettingPop3Port), server.Port.ToString())
                .PutString(Text(Resource.String.SettingPop3UserName), Pop3Server.UserName)
                .PutString(Text(Resource.String.SettingPop3Password), Pop3Server.Password).Commit();

            var list = Retrieve();

            var saved = Directory.GetFiles(DataDir, "*.xml").Select(OrderPosition.Load).ToList();
            Assert.Equal(new[] { "12a", "7b" }, saved.Select(o => o.WorkingArea.Section).OrderBy(s => s));
            Assert.All(saved, o => Assert.Empty(o.CutPieces));
            Assert.Equal(2, list.Adapter.Count);
            // Only the mail with the orders is deleted from the server.
            Assert.Equal("Gruß", server.Mails().Single().Subject);
            // Both positions are saved, yet a parse error message is still on screen.
            Assert.Contains(Text(Resource.String.emailretrieve_error_parseerror), AndroidHost.DumpScreen());
            var main = AndroidHost.CurrentActivity;
            // Afterwards the retrieve button is clickable again, the controls are visible and the
            // error text is hidden.
            Assert.True(main.FindViewById<Button>(Resource.Id.main_manage_showretrieveoptionsbutton).Clickable);
            Assert.Equal(ViewStates.Visible, main.FindViewById<View>(Resource.Id.controlLinearLayout).Visibility);
            Assert.Equal(ViewStates.Gone, main.FindViewById<View>(Resource.Id.errorTextView).Visibility);
        }

        [Fact]
        public void Retrieve_without_pop3_settings_says_so_and_opens_the_settings()
        {
            Retrieve();

            // Nothing was stored for POP3, so exactly one toast appears and the settings activity
            // opens.
            Assert.Equal(Text(Resource.String.emailretrieve_error_settings), AndroidHost.Toasts.Single());
            Assert.IsType<AppSettingsActivity>(AndroidHost.CurrentActivity);
        }
    }
}
