/*
 * Drives the launcher's main screen through a host that fakes Android and checks what the user
 * sees and what lands on disk. The covered paths are options-menu dialogs, the licence question,
 * the settings screen, the cut page's status text, safety instructions, the user name, leaving the
 * app and loading broken order files. Each test arranges files under DataDir or CysalixDir first,
 * then starts the app through Start or Launch. It acts on views and on the topmost dialog, and
 * asserts on the screen dump, on the files and on AppHelper state. Launch alone leaves the licence
 * question open, which the licence and broken-file tests depend on.
 */
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Preferences;
using Android.Views;
using Android.Widget;
using Cysalix.Activities;
using Cysalix.Data;
using Xunit;

namespace Cysalix.Tests
{
    public class MainScreenTests : HostTest
    {
        /// <summary>
        /// The most recently shown dialog is the one a user would act on, so every button press
        /// goes through this property.
        /// </summary>
        static AlertDialog Top => (AlertDialog)AndroidHost.Dialogs.Last();

        /// <summary>
        /// GetButton takes the raw int value, so the enum is cast before the lookup.
        /// </summary>
        static void Press(DialogButtonType button) => Top.GetButton((int)button).PerformClick();

        /// <summary>
        /// SelectOptionsMenuItem returns whether the item was handled, so a disabled or unhandled
        /// menu fails the test right here.
        /// </summary>
        static void Menu(int itemId) => Assert.True(AndroidHost.SelectOptionsMenuItem(itemId));

        static string Screen => AndroidHost.DumpScreen();

        // Types into the top dialog's edit field and confirms.
        static void Enter(string text)
        {
            ((EditText)Top.ContentView).Text = text;
            Press(DialogButtonType.Positive);
        }

        /// <summary>
        /// The file the safety-instructions button reads and, when it is missing, writes with the
        /// default text.
        /// </summary>
        string SafetyFile => Path.Combine(CysalixDir, "Txt", "SafetyInstructions.txt");

        static Activity Launch() => AndroidHost.StartLauncher(typeof(Resource).Assembly);

        /// <summary>
        /// Looks in whichever activity is current, so after a navigation the same id is resolved in
        /// the new screen.
        /// </summary>
        static T View<T>(int id) where T : View => AndroidHost.CurrentActivity.FindViewById<T>(id);

        /// <summary>
        /// Choosing the configuration menu item must bring AppSettingsActivity to the front; the
        /// returned activity is what Pref searches.
        /// </summary>
        static AppSettingsActivity OpenSettings()
        {
            Menu(Resource.Id.optionsmenuitem_Main_Configuration);
            return Assert.IsType<AppSettingsActivity>(AndroidHost.CurrentActivity);
        }

        /// <summary>
        /// Maps a string resource to its preference key; FindPreference yields null for a key not
        /// on the screen, and the cast lets that null through for absence checks.
        /// </summary>
        static T Pref<T>(AppSettingsActivity settings, int key) where T : Preference => (T)settings.FindPreference(settings.GetString(key));

        [Fact]
        public void Menu_Abbreviations_ShowsDialogWithClose()
        {
            Start();
            Menu(Resource.Id.optionsmenuitem_Main_Abbreviations);
            // The dump lists the dialog with its title; Negative is the close button and leaves no
            // dialog behind.
            Assert.Contains("Dialog AlertDialog: Abkürzungen", Screen);
            Press(DialogButtonType.Negative);
            Assert.Empty(AndroidHost.Dialogs);
        }

        [Fact]
        public void Menu_Manual_CopiesPdfToTempAndStartsViewIntent()
        {
            Start();
            Menu(Resource.Id.optionsmenuitem_Main_Manual);
            string pdf = Path.Combine(CysalixDir, "Temp", "Cysalix-App-DE.pdf");
            // The PDF in Temp must be a byte-for-byte copy of the asset shipped next to the test
            // binaries.
            Assert.Equal(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "Assets", "Cysalix-App-DE.pdf")), File.ReadAllBytes(pdf));
            var intent = AndroidHost.StartedIntents.Last();
            // The tuple compares action, MIME type and a file URI built from the absolute path in
            // a single assertion.
            Assert.Equal((Intent.ActionView, "application/pdf", "file://" + pdf), (intent.Action, intent.Type, intent.Data.ToString()));
        }

        [Fact]
        public void Menu_License_ShowsVersionWithCloseOnly_AgainAfterClosing()
        {
            Start();
            // Running twice shows that closing the dialog doesn't block a second showing;
            // Assert.Single also proves the first one was dismissed.
            foreach (var _ in new[] { 1, 2 })
            {
                Menu(Resource.Id.optionsmenuitem_Main_License);
                Assert.Equal("Cysalix 1.0 (1)", Assert.Single(AndroidHost.Dialogs).FindViewById<TextView>(Resource.Id.TextViewLicense_LicenseTextView).Text);
                // The licence dialog offers only Close, so it has no positive button at all.
                Assert.Null(Top.GetButton((int)DialogButtonType.Positive));
                Press(DialogButtonType.Negative);
            }
        }

        [Fact]
        public void Menu_Information_ShowsNameAndVersionFromManifest()
        {
            Start();
            Menu(Resource.Id.optionsmenuitem_Main_Information);
            Assert.Equal("Cysalix 1.0 (1)", Top.FindViewById<TextView>(Resource.Id.versionTextView).Text);
        }

        [Fact]
        public void Licence_AcceptIsStored_NextStartDoesNotAsk()
        {
            Start();
            // The restart reuses DeviceDir, so the acceptance given by Start has to have been
            // stored there for the question to stay away.
            AndroidHost.Reset(DeviceDir);
            Launch();
            Assert.DoesNotContain("Lizenz", Screen);
        }

        [Fact]
        public void Licence_DeclineMovesTaskBack_AsksAgainOnNextResume()
        {
            // One stored order gives the main screen content behind the licence question.
            TestData.Save(TestData.OrderPosition(), DataDir);
            var main = Launch();
            // PerformClick returns false when no click handler ran, so the button does nothing
            // while the licence is unanswered.
            Assert.False(View<Button>(Resource.Id.addCutPiecesButton).PerformClick());
            Assert.Single(AndroidHost.Dialogs);
            Press(DialogButtonType.Negative);
            // Declining sends the task to the background rather than finishing the activity, and
            // the menu stays unhandled.
            Assert.True(AndroidHost.MovedTaskToBack);
            Assert.Empty(AndroidHost.Dialogs);
            Assert.False(AndroidHost.SelectOptionsMenuItem(Resource.Id.optionsmenuitem_Main_Configuration));
            // On return the same activity resumes and shows the Decline/Accept question again;
            // accepting closes it.
            AndroidHost.ReturnToTask();
            Assert.Same(main, AndroidHost.CurrentActivity);
            Assert.Contains("[Ablehnen]  [Akzeptieren]", Screen);
            Press(DialogButtonType.Positive);
        }

        [Fact]
        public void Settings_GpsCheckBoxEnablesAutoLocateAndPeriod()
        {
            Start();
            var settings = OpenSettings();
            // This device-info preference must be absent from the settings screen.
            Assert.Null(Pref<Preference>(settings, Resource.String.Preferences_DeviceInfo_AmountOfFilesOnSdCard));
            var gps = Pref<CheckBoxPreference>(settings, Resource.String.Preferences_CutPiece_Gps_Enabled);
            var autoLocate = Pref<CheckBoxPreference>(settings, Resource.String.Preferences_CutPiece_Gps_AutoLocate);
            var period = Pref<ListPreference>(settings, Resource.String.Preferences_CutPiece_Gps_UpdatePeriod);
            // The sequence off, on, off clicks only when the state differs, so both transitions
            // are checked whatever the starting value.
            foreach (bool on in new[] { false, true, false })
            {
                if (on != gps.Checked) gps.PerformClick();
                Assert.Equal(on, AppHelper.Settings.CutPieceGps);
                // Auto-locate and the update period follow the GPS box in both Enabled and
                // Selectable.
                Assert.All(new[] { autoLocate.Enabled, autoLocate.Selectable, period.Enabled, period.Selectable }, b => Assert.Equal(on, b));
            }
        }

        [Fact]
        public void Settings_SdCardPathChange_NextResumeWorksUnderNewPath()
        {
            TestData.Save(TestData.OrderPosition(), DataDir);
            var main = Start();
            // With one order under the old path, the control area is visible before the change.
            Assert.Equal(ViewStates.Visible, View<View>(Resource.Id.controlLinearLayout).Visibility);
            string sdCard = Directory.CreateDirectory(Path.Combine(DeviceDir, "sd2")).FullName;
            // The new SD-card folder is empty, so after Back the resumed main screen finds no
            // orders there.
            Pref<EditTextPreference>(OpenSettings(), Resource.String.Preferences_DeviceInfo_PathToSdCard).Text = sdCard;
            AndroidHost.PressBack();

            Assert.Same(main, AndroidHost.CurrentActivity);
            Assert.Equal(ViewStates.Gone, View<View>(Resource.Id.controlLinearLayout).Visibility);
            // Info.dat moves with the path, and the GUID shown is the one now loaded from it, in
            // upper case inside braces.
            Assert.Equal(Path.Combine(sdCard, "Cysalix", "Info.dat"), AppHelper.Settings.PathToInfoFile);
            Assert.Equal("{" + RemoteDeviceInfo.Load().Guid.ToString().ToUpper() + "}", View<TextView>(Resource.Id.deviceGuidTextView).Text);
        }

        [Theory]
        [InlineData(false, "Keine Aufträge vorhanden.")]
        [InlineData(true, "Cysalix auf der Speicherkarte ist kein Verzeichnis.")]
        public void CutPage_StatusTellsWhyNoOrdersShow_TasksHidden(bool cysalixIsFile, string status)
        {
            // A file named like the Cysalix folder stands where a directory is expected; without
            // it the folder simply holds no orders.
            if (cysalixIsFile) File.WriteAllText(CysalixDir, "");
            Start();
            var error = View<TextView>(Resource.Id.errorTextView);
            // Both cases show a reason in the error text and hide the task controls.
            Assert.Equal((ViewStates.Visible, status), (error.Visibility, error.Text));
            Assert.Equal(ViewStates.Gone, View<View>(Resource.Id.controlLinearLayout).Visibility);
        }

        [Fact]
        public void SafetyInstructions_ShowsFileText_WritingDefaultWhereMissing()
        {
            var main = Start();
            var button = View<Button>(Resource.Id.safetyInstructionsButton);
            string defaultText = main.GetString(Resource.String.default_safety_instructions);
            // First pass: the file is missing, so the default is both shown and written. Second
            // pass: the text written at the end of the loop is shown and left unchanged.
            foreach (string text in new[] { defaultText, "Helm tragen." })
            {
                button.PerformClick();
                Assert.Equal(text, Top.FindViewById<TextView>(Resource.Id.SafetyInstructionsTextView).Text);
                Assert.Equal(text, File.ReadAllText(SafetyFile));
                Press(DialogButtonType.Negative);
                File.WriteAllText(SafetyFile, "Helm tragen.");
            }
        }

        [Fact]
        public void SafetyInstructions_LongPressEdits_RefusesEmptyText()
        {
            var main = Start();
            // The long press works before any safety file exists, prefilled with the default text.
            Assert.False(File.Exists(SafetyFile));
            var button = View<Button>(Resource.Id.safetyInstructionsButton);
            button.PerformLongClick();
            Assert.Equal(main.GetString(Resource.String.default_safety_instructions), ((EditText)Top.ContentView).Text);
            Enter(" Helm tragen. ");
            // Surrounding spaces are trimmed before saving.
            Assert.Equal("Helm tragen.", File.ReadAllText(SafetyFile));

            button.PerformLongClick();
            Assert.Equal("Helm tragen.", ((EditText)Top.ContentView).Text);
            // Text of only spaces is refused with a message, and the file keeps the previous text.
            Enter(" ");
            Assert.Contains("Bitte einen Text eingeben.", Screen);
            Assert.Equal("Helm tragen.", File.ReadAllText(SafetyFile));
        }

        [Fact]
        public void UserName_LongPressChangesUserInInfoDat_RefusesEmpty()
        {
            Start();
            var user = View<TextView>(Resource.Id.currentuser_usertextview);
            user.PerformLongClick();
            // The name is trimmed, shown at once and stored in Info.dat.
            Enter(" Förster ");
            Assert.Equal("Förster", user.Text);
            Assert.Equal("Förster", RemoteDeviceInfo.Load().UserName);

            user.PerformLongClick();
            // An empty name shows a message and leaves Info.dat unchanged.
            Enter("");
            Assert.Contains("Der Benutzername darf nicht leer sein.", Screen);
            Assert.Equal("Förster", RemoteDeviceInfo.Load().UserName);
        }

        [Fact]
        public void Back_AsksBeforeLeaving()
        {
            var main = Start();
            // Back first asks; Negative keeps the main activity, while Positive on a second try
            // finishes it and leaves no current activity.
            AndroidHost.PressBack();
            Assert.Contains("Cysalix beenden?", Screen);
            Press(DialogButtonType.Negative);
            Assert.Same(main, AndroidHost.CurrentActivity);
            AndroidHost.PressBack();
            Press(DialogButtonType.Positive);
            Assert.Null(AndroidHost.CurrentActivity);
        }

        [Fact]
        public void BrokenOrderFile_OthersLoad_DialogReportsTotalAndBrokenCount()
        {
            TestData.Save(TestData.OrderPosition(), DataDir);
            // Truncated XML and a directory ending in .xml each count as an order file, giving 3
            // in total with 2 broken.
            File.WriteAllText(Path.Combine(DataDir, "broken.xml"), "<OrderPosition><Min>");
            Directory.CreateDirectory(Path.Combine(DataDir, "folder.xml"));
            Launch();
            Assert.Contains("Von 3 Auftragsdateien sind 2 fehlerhaft und wurden nicht geladen.", Screen);
            // The report sits above the licence question Launch leaves open: Negative closes the
            // report, then Positive answers the dialog beneath.
            Press(DialogButtonType.Negative);
            Press(DialogButtonType.Positive);
            // Only the valid order is loaded, and that is enough to show the controls.
            Assert.Single(AppHelper.OrderPositions);
            Assert.Equal(ViewStates.Visible, View<View>(Resource.Id.controlLinearLayout).Visibility);
        }
    }
}
