/*
 * Covers the manage page: creating an order position in the editor, validation errors on their
 * fields, the list rows and the context-menu actions. Each test keeps the main activity in _main,
 * so the list is read there even while the editor is on top. Edits go through Field and Save on
 * whatever activity is current. Each change is checked three ways: in DataDir's files, in
 * AppHelper.OrderPositions and in the rendered rows.
 */
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Cysalix.Activities.Management;
using Cysalix.Data;
using Xunit;
using Id = Cysalix.Resource.Id;

namespace Cysalix.Tests
{
    public class ManageTests : HostTest
    {
        /// <summary>
        /// Set by Start in each test, so the list can be read from the main activity after the
        /// editor closes.
        /// </summary>
        private Activity _main;

        private ListView List => _main.FindViewById<ListView>(Id.main_manage_orderpositionslistview);

        /// <summary>
        /// Resolves in the current activity, which is the editor while one is open.
        /// </summary>
        private static EditText Field(int id) => AndroidHost.CurrentActivity.FindViewById<EditText>(id);

        private static void Click(DialogButtonType which) => ((AlertDialog)AndroidHost.Dialogs.Last()).GetButton((int)which).PerformClick();

        private static void Save() => AndroidHost.CurrentActivity.FindViewById<Button>(Id.SaveButton).PerformClick();

        private static string Text(View row, int id) => row.FindViewById<TextView>(id).Text;

        /// <summary>
        /// Taps the row at that position, then chooses the context-menu item it offers.
        /// </summary>
        private void Menu(int row, int item)
        {
            List.PerformItemClick(List.GetChildAt(row), row, row);
            AndroidHost.SelectContextMenuItem(item);
        }

        [Fact]
        public void Create_ShowsErrorsOnTheirFields_ThenSavesNewFileAndListsIt()
        {
            _main = Start();
            // The retrieve-options dialog offers manual entry; that button opens the editor and
            // closes the dialog.
            _main.FindViewById<Button>(Id.main_manage_showretrieveoptionsbutton).PerformClick();
            AndroidHost.Dialogs.Single().FindViewById<Button>(Id.editorderposition_button).PerformClick();
            Assert.IsType<OrderPositionEditActivity>(AndroidHost.CurrentActivity);
            Assert.Empty(AndroidHost.Dialogs);

            // Three entries are invalid on purpose: the rescue-point id uses an underscore, the
            // buyer name is only spaces, and the longitude uses a decimal comma. The other fields,
            // including the spaced abbreviation, pass.
            var fields = new (int Id, string Text)[] {
                (Id.OrdererNameEditText, "Forstamt Horb"), (Id.OrdererAbbreviationEditText, " FA HO "),
                (Id.WorkingAreaForestDistrictEditText, "Rohrhalden"), (Id.WorkingAreaSectionEditText, "3c"),
                (Id.RescuePointIdEditText, "CW7_12"), (Id.RescuePointDescriptionEditText, "Schranke"),
                (Id.RescuePointLongitudeEditText, "8,7"), (Id.RescuePointLatitudeEditText, "48.4"),
                (Id.LumberNameEditText, "Kiefer"), (Id.LumberAbbreviationEditText, "Kie"),
                (Id.BuyerNameEditText, "  "), (Id.BuyerAbbreviationEditText, "SWMA"), (Id.TreetopEditText, "12"),
            };
            foreach (var f in fields) Field(f.Id).Text = f.Text;
            Save();

            // Formats the expected range message with -180 and 180, the same way the editor does.
            string longitudeRange = AndroidHost.CurrentActivity.Resources.GetString(Resource.String.validation_outofrange, -180.0, 180.0);
            // Each field's Error must be the expected message, or null for the fields that passed,
            // in the order of the table.
            Assert.Equal(fields.Select(f => f.Id == Id.RescuePointIdEditText ? "Format: AB12-345" : f.Id == Id.BuyerNameEditText ? "Eingabe fehlt"
                                            : f.Id == Id.RescuePointLongitudeEditText ? longitudeRange : null),
                         fields.Select(f => Field(f.Id).Error));
            // A rejected value stays as typed, and nothing is written while any field is invalid.
            Assert.Equal("8,7", Field(Id.RescuePointLongitudeEditText).Text);
            Assert.Empty(Directory.GetFiles(DataDir));

            // Back with unsaved input asks first; Negative keeps the editor open.
            AndroidHost.PressBack();
            Assert.Contains("Dialog AlertDialog: Bearbeitung beenden", AndroidHost.DumpScreen());
            Click(DialogButtonType.Negative);
            Assert.IsType<OrderPositionEditActivity>(AndroidHost.CurrentActivity);

            // A leading space is tolerated, and the id splits into district CW7 and number 12 in
            // the row.
            Field(Id.RescuePointIdEditText).Text = " CW7-12";
            Field(Id.RescuePointLongitudeEditText).Text = "8.7";
            Field(Id.BuyerNameEditText).Text = "Sägewerk Maier";
            Save();

            Assert.Same(_main, AndroidHost.CurrentActivity);
            Assert.Equal("Auftrag hinzugefügt", AndroidHost.Toasts.Last());
            string file = Directory.GetFiles(DataDir).Single();
            Assert.Equal(file, AppHelper.OrderPositions.Single().FullXmlFileName);
            Assert.Equal(1, List.ChildCount);
            var row = List.GetChildAt(0);
            // The abbreviation " FA HO " is listed as FAHO, with every space removed, not just the
            // outer ones.
            Assert.Equal("Forstamt Horb (FAHO)", Text(row, Id.OrderItemOrderer));
            Assert.Equal(("CW7", "12"), (Text(row, Id.OrderItemRescuePointDistrict), Text(row, Id.OrderItemRescuePointNumber)));
            // No order number was entered, so its table row is hidden.
            Assert.Equal(ViewStates.Gone, row.FindViewById<TableRow>(Id.OrderItemOrderNumberTableRow).Visibility);
        }

        [Fact]
        public void ContextMenu_DuplicateEditRemove_ListsEachChange()
        {
            var original = TestData.OrderPosition();
            // 10.25 hours after midnight is 10:15, shown as "Heute, 10:15:00 Uhr".
            original.DateTimeSent = DateTime.Today.AddHours(10.25);
            TestData.AddCutPiece(original, 2, 1000, 30, DateTime.Today);
            string originalFile = TestData.Save(original, DataDir);
            _main = Start();

            var row = List.GetChildAt(0);
            // Quantities are formatted with "0.00" in the current culture, so the expected text is
            // built the same way.
            Assert.Equal(new[] { 1.41.ToString("0.00") + " fm", "AB12", "345", "Heute, 10:15:00 Uhr", "Forstamt Tübingen (FA TÜ)", "Schönbuch", "12a",
                                 "Fichte (Fi)", "Sägewerk Müller (SWM)", "4711-01", "B·C", "2a (20-24)" },
                new[] { Id.OrderItemQuantity, Id.OrderItemRescuePointDistrict, Id.OrderItemRescuePointNumber, Id.OrderItemDateTime, Id.OrderItemOrderer,
                        Id.OrderItemWorkingAreaForestDistrict, Id.OrderItemWorkingAreaSection, Id.OrderItemLumber, Id.OrderItemBuyer,
                        Id.OrderItemOrderNumber, Id.OrderItemTableGoodsGrades, Id.OrderItemTableSizeGrade }.Select(id => Text(row, id)));
            Assert.Equal(ViewStates.Visible, row.FindViewById<TableRow>(Id.OrderItemOrderNumberTableRow).Visibility);

            Menu(0, Id.menu_context_duplicate);
            Assert.Equal("Auftrag kopiert", AndroidHost.Toasts.Last());
            Assert.Equal(2, List.ChildCount);
            // The copy is appended after the original, at index 1.
            var copy = AppHelper.OrderPositions[1];
            var saved = OrderPosition.Load(copy.FullXmlFileName);
            // The copy is saved as manually recorded, without cut pieces, keeping the working
            // area; that makes its quantity 0.00.
            Assert.Equal((RecordStateEnum.Manually, 0, "12a"), (saved.RecordState, saved.CutPieces.Count, saved.WorkingArea.Section));
            Assert.NotEqual(originalFile, copy.FullXmlFileName);
            Assert.Equal(0.0.ToString("0.00") + " fm", Text(List.GetChildAt(1), Id.OrderItemQuantity));

            Menu(1, Id.menu_context_edit);
            // Leaving the editor unchanged and confirming with Positive returns to the main
            // activity.
            AndroidHost.PressBack();
            Click(DialogButtonType.Positive);
            Assert.Same(_main, AndroidHost.CurrentActivity);
            Menu(1, Id.menu_context_edit);
            // The editor shows the stored id joined with a hyphen and the longitude with five
            // decimals.
            Assert.Equal(("AB12-345", "9.09510"), (Field(Id.RescuePointIdEditText).Text, Field(Id.RescuePointLongitudeEditText).Text));
            Field(Id.WorkingAreaSectionEditText).Text = "12b";
            Save();
            Assert.Equal("Auftrag geändert", AndroidHost.Toasts.Last());
            // Editing keeps each row in its place: the original at 12a, then the edited copy at
            // 12b.
            Assert.Equal(new[] { "12a", "12b" }, Enumerable.Range(0, List.ChildCount).Select(i => Text(List.GetChildAt(i), Id.OrderItemWorkingAreaSection)));
            Assert.Equal("12b", OrderPosition.Load(copy.FullXmlFileName).WorkingArea.Section);

            Menu(0, Id.menu_context_remove);
            // Remove asks first; the file stays until Positive confirms.
            Assert.True(File.Exists(originalFile));
            Click(DialogButtonType.Positive);
            Assert.Equal("Auftrag gelöscht", AndroidHost.Toasts.Last());
            Assert.False(File.Exists(originalFile));
            // Only the copy remains, in memory and in the list.
            Assert.Equal(copy.FullXmlFileName, AppHelper.OrderPositions.Single().FullXmlFileName);
            Assert.Equal("12b", Text(List.GetChildAt(0), Id.OrderItemWorkingAreaSection));
            Assert.Equal(1, List.ChildCount);
        }
    }
}
