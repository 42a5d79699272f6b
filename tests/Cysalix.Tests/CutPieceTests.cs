/*
 * Drives the program's screens in the in-process Android host and checks what they show and what
 * they write to disk. Each test saves order positions as XML into the data folder and opens a
 * cut-page job through `Open`. It then taps widgets by resource id and asserts on views, toasts,
 * dialog text and the reloaded file. The helpers share `AndroidHost` state, so order matters:
 * `LastDialog`, `Yes`, `No` and `Enter` act on whichever dialog opened most recently, and `Find`
 * looks only in the activity now on top.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.Preferences;
using Android.Views;
using Android.Widget;
using Cysalix.Activities.Work;
using Cysalix.Data;
using Xunit;

namespace Cysalix.Tests
{
    public class CutPieceTests : HostTest
    {
        /// <summary>
        /// The digit dialog's three place groups, in the order tens, ones, tenths. `Enter` fills
        /// them by digit index, so `Enter(length, 0, 4, 2)` yields 4.2 m, which is saved as length
        /// 420.
        /// </summary>
        static readonly int[] Places = { Resource.Id.numberDecoratorLinearLayoutTenValue, Resource.Id.numberDecoratorLinearLayoutOneValue, Resource.Id.numberDecoratorLinearLayoutTenthValue };
        /// <summary>
        /// Indexed by digit value, so `Digits[d]` is the button for digit d.
        /// </summary>
        static readonly int[] Digits = { Resource.Id.button0, Resource.Id.button1, Resource.Id.button2, Resource.Id.button3, Resource.Id.button4,
                                         Resource.Id.button5, Resource.Id.button6, Resource.Id.button7, Resource.Id.button8, Resource.Id.button9 };

        /// <summary>
        /// `Last()` throws if no dialog was shown, and the cast throws if the newest dialog is not
        /// an `AlertDialog`.
        /// </summary>
        static AlertDialog LastDialog => (AlertDialog)AndroidHost.Dialogs.Last();

        /// <summary>
        /// The positive button confirms the newest dialog. `No` presses its negative button, which
        /// on the area warning is the OK choice.
        /// </summary>
        static void Yes() => LastDialog.GetButton((int)DialogButtonType.Positive).PerformClick();

        static void No() => LastDialog.GetButton((int)DialogButtonType.Negative).PerformClick();

        /// <summary>
        /// Searches the current activity only, so after a screen change the ids resolve against the
        /// new screen. A missing id gives null.
        /// </summary>
        static T Find<T>(int id) where T : View => AndroidHost.CurrentActivity.FindViewById<T>(id);

        static void Click(int id) => Find<View>(id).PerformClick();

        /// <summary>
        /// `GetChildAt` counts visible child views, so the row must be on screen. In an expandable
        /// list, groups and children share one flat row index.
        /// </summary>
        static void Tap(ListView list, int row) => list.PerformItemClick(list.GetChildAt(row), row, list.GetItemIdAtPosition(row));

        /// <summary>
        /// Volume of `amount` cylinders, π/4·d²·length, scaled by 1e6. With length in centimetres
        /// (420 is shown as 4.2 m), `Scm(2, 420, 22)` = π/4e6·2·484·420 ≈ 0.3193.
        /// </summary>
        static double Scm(int amount, int length, int diameter) => Math.PI / 4e6 * amount * diameter * diameter * length;

        /// <summary>
        /// Formats with the activity's own resources, so the expected text uses the same format and
        /// separators as the screen.
        /// </summary>
        static string Text(int id, params Java.Lang.Object[] args) => AndroidHost.CurrentActivity.Resources.GetString(id, args);

        // Saves the positions, starts the app, accepts the licence, sets cut-piece GPS on the settings screen if asked,
        // taps the cut page's job button, picks the first entry (all areas) of the working-area dialog and confirms the warning.
        void Open(int jobButton, bool gps, params OrderPosition[] positions)
        {
            // The files must exist before `Start`, because `Saved` later reads back what the
            // program wrote over them.
            foreach (var p in positions) TestData.Save(p, DataDir);
            Start();
            if (gps)
            {
                // The settings screen is an options-menu item on the main page.
                AndroidHost.SelectOptionsMenuItem(Resource.Id.optionsmenuitem_Main_Configuration);
                var settings = (PreferenceActivity)AndroidHost.CurrentActivity;
                // The key is taken from the same string resource the preference screen uses. One
                // click changes the setting from its fresh-install value.
                settings.FindPreference(settings.GetString(Resource.String.Preferences_CutPiece_Gps_Enabled)).PerformClick();
                // Returns to the main page, so the job button below is found in that activity.
                AndroidHost.PressBack();
            }
            Click(jobButton);
            Tap(LastDialog.FindViewById<ListView>(View.NoId), 0); // the dialog's view is the list, which has no id
            if (jobButton != Resource.Id.scmCalculatorButton) No(); // add and modify/delete warn that no area is chosen (OK)
        }

        // Opens a digit dialog and taps one digit per place (one digit: the ones place), then OK.
        static void Enter(int opener, params int[] digits)
        {
            Click(opener);
            var dialog = LastDialog;
            // A single digit goes to the ones place (index 1). Otherwise the i-th digit goes to
            // the i-th place, so two digits fill tens and ones (2, 2 → 22). More than three digits
            // would run past `Places`.
            for (int i = 0; i < digits.Length; i++)
                dialog.FindViewById<ViewGroup>(Places[digits.Length == 1 ? 1 : i]).FindViewById<Button>(Digits[digits[i]]).PerformClick();
            // Confirms the same dialog captured above, even if tapping digits changed nothing
            // else.
            Yes();
        }

        /// <summary>
        /// `Single()` throws unless exactly one XML file exists. Each read reloads from disk, so it
        /// shows only what the program has saved.
        /// </summary>
        List<CutPiece> Saved => OrderPosition.Load(Directory.GetFiles(DataDir, "*.xml").Single()).CutPieces;

        // Expands the first lumber and taps its first position, which starts the wizard.
        static ExpandableListView TapPosition()
        {
            // Row 0 is the first lumber group. Tapping it expands the group, and only after that
            // is row 1 its first position, so the two taps must come in this order.
            var list = Find<ExpandableListView>(Resource.Id.activityCutPiecesAdd_lubersBuyersExpandableListView);
            Tap(list, 0);
            Tap(list, 1);
            return list;
        }

        /// <summary>
        /// Invisible and gone both count as not shown.
        /// </summary>
        static bool Shown(int id) => Find<View>(id).Visibility == ViewStates.Visible;

        [Fact]
        public void Add_goes_through_all_steps_refuses_a_length_out_of_range_and_saves_the_piece()
        {
            // GPS is enabled here so that the location step offers the GPS button.
            Open(Resource.Id.addCutPiecesButton, true, TestData.OrderPosition());
            var list = TapPosition();

            var wizard = Assert.IsType<WoodCutWizardActivity>(AndroidHost.CurrentActivity);
            // Next stays hidden until a number and a goods grade are given.
            Assert.False(Shown(Resource.Id.nextButton));
            Find<EditText>(Resource.Id.GoodsGradeFragmentNumberEditText).Text = "7";
            Find<RadioGroup>(Resource.Id.GoodsGradeFragmentGoodsGradesRadioGroup).GetChildAt(1).PerformClick();
            Click(Resource.Id.nextButton);

            Assert.Equal("Fi SWM Nr. 7 C", Find<TextView>(Resource.Id.MeasuresFragmentLumberBuyerGoodsGradeTextView).Text);
            Enter(Resource.Id.MeasuresFragmentAmountButton, 2);
            // 6.0 m lies outside the position's allowed lengths (3–5 m, or the fixed 10 m). The
            // error frame gets a background and Next stays hidden.
            Enter(Resource.Id.MeasuresFragmentLengthButton, 0, 6, 0);
            Enter(Resource.Id.MeasuresFragmentDiameterButton, 2, 2);
            Assert.NotNull(Find<FrameLayout>(Resource.Id.MeasuresFragmentLengthErrorFrameLayout).Background);
            Assert.False(Shown(Resource.Id.nextButton));
            // 4.2 m lies in range, which clears the error background.
            Enter(Resource.Id.MeasuresFragmentLengthButton, 0, 4, 2);
            Assert.Null(Find<FrameLayout>(Resource.Id.MeasuresFragmentLengthErrorFrameLayout).Background);
            Assert.Equal(Text(Resource.String.input_screen_length, 4.2), Find<Button>(Resource.Id.MeasuresFragmentLengthButton).Text);
            Click(Resource.Id.nextButton);

            Assert.True(Shown(Resource.Id.readyButton));
            Click(Resource.Id.evaluateLocationViaGpsButton);
            var gps = (LocationManager)wizard.GetSystemService(Context.LocationService);
            // A coarse first fix leaves the search running, so the button still offers to stop.
            // The finer fix afterwards ends the search and becomes the stored location.
            gps.SetTestProviderLocation("gps", new Location("gps") { Latitude = 48.1, Longitude = 9.1, Accuracy = 35 });
            Assert.Equal(Text(Resource.String.step_wood_cut_location_button_stopEvaluateLocationViaGps), Find<Button>(Resource.Id.evaluateLocationViaGpsButton).Text);
            gps.SetTestProviderLocation("gps", new Location("gps") { Latitude = 48.5912, Longitude = 9.0951, Accuracy = 4.2f });
            Assert.Equal(Text(Resource.String.step_wood_cut_location_button_evaluateLocationViaGps), Find<Button>(Resource.Id.evaluateLocationViaGpsButton).Text);
            Assert.Contains(Text(Resource.String.step_wood_cut_location_toast_geoLocationAcquired), AndroidHost.Toasts);
            Assert.True(Shown(Resource.Id.deleteLocationDataButton));
            Click(Resource.Id.readyButton);

            Assert.IsType<CutPiecesAddActivity>(AndroidHost.CurrentActivity);
            var input = Assert.Single(Assert.Single(Saved).Inputs);
            // The fix accuracy of 4.2 is stored as the whole number 5.
            Assert.Equal(("C", 7, 2, 420, 22, 48.5912, 9.0951, 5), (input.GoodsGrade.Abbreviation, input.Number, input.Amount, input.Length, input.Diameter, input.Lat, input.Long, input.Accuracy));
            // The next number is the entered number plus the amount: 7 + 2 = 9.
            Assert.Equal(9, AppHelper.CurrentNumber);
            Assert.Contains(Text(Resource.String.CutPieceAdd_Saved), AndroidHost.Toasts);
            // The total and the lumber row both show the single new piece's volume.
            Assert.Equal(Text(Resource.String.solidcubicmeterformat_total, Scm(2, 420, 22)), Find<TextView>(Resource.Id.cutpiece_addmodifydelete_sumtextview).Text);
            Assert.Equal(Text(Resource.String.solidcubicmeterformat, Scm(2, 420, 22)), list.GetChildAt(0).FindViewById<TextView>(Resource.Id.tvLumberQuantity).Text);
        }

        [Fact]
        public void Modify_reopens_the_wizard_and_saves_delete_asks_first_and_marks_the_piece()
        {
            var position = TestData.OrderPosition();
            // These two pieces differ in amount, length, diameter and time. The list shows the
            // newer one first.
            TestData.AddCutPiece(position, 2, 400, 22, new DateTime(2024, 3, 4, 10, 0, 0));
            TestData.AddCutPiece(position, 1, 350, 20, new DateTime(2024, 3, 5, 10, 0, 0));
            Open(Resource.Id.modifyDeleteCutPieceButton, false, position);
            var list = Find<ListView>(Resource.Id.activityCutPiecesModifyDelete_cutPiecesListView);
            Input Row(int i) => ((ArrayAdapter<Input>)list.Adapter).GetItem(i);
            // Row 0 is the second piece added (amount 1, length 350).
            Assert.Equal(new[] { 2, 1 }, new[] { Row(0).Number, Row(1).Number });

            Tap(list, 0);
            Assert.IsType<WoodCutWizardActivity>(AndroidHost.CurrentActivity);
            Assert.True(((RadioButton)Find<RadioGroup>(Resource.Id.GoodsGradeFragmentGoodsGradesRadioGroup).GetChildAt(0)).Checked);
            Click(Resource.Id.nextButton);
            // The loop options are hidden when an existing piece is changed.
            Assert.False(Shown(Resource.Id.MeasuresFragmentLoopTableLayout));
            Click(Resource.Id.MeasuresFragmentSelectFixValueButton);
            // The first fixed value is 1000, shown as 10.0 m.
            Tap(LastDialog.FindViewById<ListView>(Resource.Id.ListViewFixSelectionListView), 0);
            Assert.Equal(Text(Resource.String.input_screen_length, 10.0), Find<Button>(Resource.Id.MeasuresFragmentLengthButton).Text);
            Click(Resource.Id.readyButton);

            Assert.Contains(Text(Resource.String.CutPieceModifyDelete_Saved), AndroidHost.Toasts);
            Assert.Equal((2, 1000), (Row(0).Number, Row(0).Length));
            // Modifying appends a new input instead of overwriting the old one, so the piece now
            // holds lengths 350 and then 1000.
            Assert.Equal(new[] { 350, 1000 }, Saved[1].Inputs.Select(i => i.Length));

            list.GetChildAt(1).PerformLongClick();
            AndroidHost.SelectContextMenuItem(Resource.Id.context_cutPiecesModifyDelete_delete);
            // Answering no to the delete question leaves both rows.
            No();
            Assert.Equal(2, list.Adapter.Count);
            list.GetChildAt(1).PerformLongClick();
            AndroidHost.SelectContextMenuItem(Resource.Id.context_cutPiecesModifyDelete_delete);
            // The second attempt checks the question text before confirming.
            Assert.Contains(Text(Resource.String.AreYouSure), AndroidHost.DumpScreen());
            Yes();

            Assert.Contains(Text(Resource.String.CutPieceModifyDelete_Deleted), AndroidHost.Toasts);
            // One row remains, and the total now counts only the modified piece: amount 1, length
            // 1000, diameter 20.
            Assert.Equal(2, Assert.Single(Enumerable.Range(0, list.Adapter.Count).Select(Row)).Number);
            Assert.Equal(Text(Resource.String.solidcubicmeterformat_total, Scm(1, 1000, 20)), Find<TextView>(Resource.Id.cutpiece_addmodifydelete_sumtextview).Text);
            var deleted = Saved[0];
            // The deleted piece stays in the file, marked deleted with a timestamp from the last
            // minute.
            Assert.True(deleted.Deleted && deleted.DeletedAtDateTime > DateTime.Now.AddMinutes(-1));

            list.GetChildAt(0).PerformLongClick();
            AndroidHost.SelectContextMenuItem(Resource.Id.context_cutPiecesModifyDelete_delete);
            Yes();
            // Deleting the last row leaves the list empty.
            Assert.Equal(0, list.ChildCount);
        }

        // Taps Compute and reads the result dialog: the number of inputs as title, the solid cubic metres as text.
        static void Computes(int inputs, double scm)
        {
            Click(Resource.Id.computeScmButton);
            string screen = AndroidHost.DumpScreen();
            // The dialog title gives the number of inputs counted, and its text gives the summed
            // volume.
            Assert.Contains(Text(Resource.String.NumberOfSelectedInputs, inputs), screen);
            Assert.Contains(Text(Resource.String.ScmResult, scm), screen);
            // Closes the result dialog so the next `Compute` opens a fresh one.
            Yes();
        }

        [Fact]
        public void Scm_calculator_sums_live_inputs_narrows_by_filters_and_blocks_an_inverted_range()
        {
            var spruce = TestData.OrderPosition();
            TestData.AddCutPiece(spruce, 2, 400, 22, new DateTime(2024, 3, 4, 10, 0, 0));
            TestData.AddCutPiece(spruce, 1, 350, 20, new DateTime(2024, 3, 4, 11, 0, 0));
            // The deleted piece must not count, so the first sum covers three inputs.
            TestData.AddCutPiece(spruce, 5, 450, 24, new DateTime(2024, 3, 4, 12, 0, 0)).Deleted = true;
            var beech = TestData.OrderPosition(lumber: TestData.Beech);
            // The second position gets its own order number and buyer, which creates a second
            // buyer checkbox.
            beech.OrderNumber = "4711-02";
            beech.Buyer = new Buyer { Name = "Holz AG", Abbreviation = "HAG" };
            TestData.AddCutPiece(beech, 3, 480, 24, new DateTime(2024, 3, 5, 10, 0, 0));
            Open(Resource.Id.scmCalculatorButton, false, spruce, beech);

            Computes(3, Scm(2, 400, 22) + Scm(1, 350, 20) + Scm(3, 480, 24));
            var buyers = Find<LinearLayout>(Resource.Id.buyerLinearLayout);
            Assert.Equal(2, buyers.ChildCount);
            // Picks the spruce buyer's checkbox by its text. After the click only that buyer's two
            // live inputs are summed.
            Enumerable.Range(0, 2).Select(i => (CheckBox)buyers.GetChildAt(i)).Single(c => c.Text == spruce.Buyer.ToString()).PerformClick();
            Computes(2, Scm(2, 400, 22) + Scm(1, 350, 20));
            // A minimum length of 3.9 m drops the 3.5 m piece and keeps the 4.0 m one.
            Enter(Resource.Id.lengthFromButton, 0, 3, 9);
            Computes(1, Scm(2, 400, 22));

            // A maximum of 3.0 m lies below the 3.9 m minimum. Compute is disabled and an error is
            // shown, but the entered value is still displayed.
            Enter(Resource.Id.lengthToButton, 0, 3, 0);
            Assert.False(Find<Button>(Resource.Id.computeScmButton).Enabled);
            Assert.NotNull(Find<FrameLayout>(Resource.Id.lengthToErrorFrameLayout).Background);
            Assert.Equal(Text(Resource.String.MeterValue, 3.0), Find<Button>(Resource.Id.lengthToButton).Text);
        }

        static bool IsChecked(int id) => Find<CompoundButton>(id).Checked;

        static bool GradeChecked(int row) => ((RadioButton)Find<RadioGroup>(Resource.Id.GoodsGradeFragmentGoodsGradesRadioGroup).GetChildAt(row)).Checked;

        [Fact]
        public void Loop_with_include_data_starts_the_next_input_with_the_last_one_until_back_cancels()
        {
            var position = TestData.OrderPosition();
            // With min equal to max and no fixed values, the length is preset to 4.0 m and the
            // fixed-value button is hidden.
            position.Min = position.Max = 400;
            position.FixValues.Clear();
            Open(Resource.Id.addCutPiecesButton, false, position);
            var list = TapPosition();
            Find<EditText>(Resource.Id.GoodsGradeFragmentNumberEditText).Text = "10";
            Find<RadioGroup>(Resource.Id.GoodsGradeFragmentGoodsGradesRadioGroup).GetChildAt(1).PerformClick();
            Click(Resource.Id.nextButton);
            Assert.Equal(Text(Resource.String.input_screen_length, 4.0), Find<Button>(Resource.Id.MeasuresFragmentLengthButton).Text);
            Assert.False(Shown(Resource.Id.MeasuresFragmentSelectFixValueButton));
            Enter(Resource.Id.MeasuresFragmentAmountButton, 3);
            Enter(Resource.Id.MeasuresFragmentDiameterButton, 2, 1);
            // The include-data option appears only after Loop is ticked.
            Assert.False(Shown(Resource.Id.MeasuresFragmentIncludedDataCheckBox));
            Click(Resource.Id.MeasuresFragmentLoopCheckBox);
            Click(Resource.Id.MeasuresFragmentIncludedDataCheckBox);
            var first = AndroidHost.CurrentActivity;
            // Ready saves the piece and, because of the loop, opens a new wizard activity instead
            // of returning.
            Click(Resource.Id.readyButton);

            Assert.NotSame(first, Assert.IsType<WoodCutWizardActivity>(AndroidHost.CurrentActivity));
            Assert.Single(Saved);
            // The carried number is the previous number plus the amount: 10 + 3 = 13. The grade is
            // carried as well.
            Assert.Equal("13", Find<EditText>(Resource.Id.GoodsGradeFragmentNumberEditText).Text);
            Assert.True(GradeChecked(1));
            Click(Resource.Id.nextButton);
            // Amount and diameter come from the previous input, and both loop options stay ticked.
            Assert.Equal(("3", Text(Resource.String.input_screen_treetop, 21)), (Find<Button>(Resource.Id.MeasuresFragmentAmountButton).Text, Find<Button>(Resource.Id.MeasuresFragmentDiameterButton).Text));
            Assert.True(IsChecked(Resource.Id.MeasuresFragmentLoopCheckBox) && IsChecked(Resource.Id.MeasuresFragmentIncludedDataCheckBox));
            Assert.True(Shown(Resource.Id.readyButton));

            AndroidHost.PressBack();
            Assert.Contains(Text(Resource.String.allinputswillbelost), AndroidHost.DumpScreen());
            // Confirming the warning returns to the list without saving the unfinished input.
            Yes();
            Assert.IsType<CutPiecesAddActivity>(AndroidHost.CurrentActivity);
            Assert.Single(Saved);
            TapPosition();
            // A wizard opened afresh starts with no grade chosen and the loop option off.
            Assert.False(GradeChecked(0) || GradeChecked(1));
            Click(Resource.Id.nextButton);
            Assert.False(IsChecked(Resource.Id.MeasuresFragmentLoopCheckBox));
        }

        [Fact]
        public void Location_step_restores_a_stored_fix_and_deletes_it_only_after_yes()
        {
            var position = TestData.OrderPosition();
            var input = TestData.AddCutPiece(position, 1, 400, 22, new DateTime(2024, 3, 4, 10, 0, 0)).Inputs[0];
            (input.Lat, input.Long, input.Accuracy) = (48.5, 9.1, 6);
            Open(Resource.Id.modifyDeleteCutPieceButton, true, position);
            Tap(Find<ListView>(Resource.Id.activityCutPiecesModifyDelete_cutPiecesListView), 0);
            // The two Next taps pass the grade and measures steps to reach the location step.
            Click(Resource.Id.nextButton);
            Click(Resource.Id.nextButton);

            Assert.Equal(Text(Resource.String.step_wood_cut_location_label_location, 48.5, 9.1), Find<TextView>(Resource.Id.locationTextView).Text);
            Click(Resource.Id.deleteLocationDataButton);
            // Answering no keeps the fix and its delete button.
            No();
            Assert.True(Shown(Resource.Id.deleteLocationDataButton));
            Click(Resource.Id.deleteLocationDataButton);
            Yes();
            // After yes the text shows the placeholder for no location and the delete button is
            // hidden.
            Assert.Equal(("- / -", false), (Find<TextView>(Resource.Id.locationTextView).Text, Shown(Resource.Id.deleteLocationDataButton)));
            Click(Resource.Id.readyButton);

            var saved = Saved.Single().CurrentInput;
            // A deleted fix is saved as zeros, which count as no coordinates.
            Assert.Equal((0d, 0d, 0), (saved.Lat, saved.Long, saved.Accuracy));
        }

        [Fact]
        public void Position_long_press_and_wizard_header_show_details_purpose_and_rescue_point()
        {
            Open(Resource.Id.addCutPiecesButton, false, TestData.OrderPosition());
            var list = Find<ExpandableListView>(Resource.Id.activityCutPiecesAdd_lubersBuyersExpandableListView);
            Tap(list, 0);
            // A long press on the position row (row 1 after expanding) opens its context menu with
            // the details entry.
            list.GetChildAt(1).PerformLongClick();
            AndroidHost.SelectContextMenuItem(Resource.Id.context_cutPiecesModifyDelete_orderPositionDetails);
            Assert.Contains("Nur bei Frost rücken", AndroidHost.DumpScreen());
            LastDialog.Dismiss();

            Tap(list, 1);
            // The header splits the rescue point id "AB12-345" into county and number.
            Assert.Equal(("AB12", "345"), (Find<TextView>(Resource.Id.rescuePointCountyLabel).Text, Find<TextView>(Resource.Id.rescuePointNumberLabel).Text));
            Click(Resource.Id.buyerDetailsImageButton);
            Assert.Contains("Nur bei Frost rücken", AndroidHost.DumpScreen());
            LastDialog.Dismiss();
            Click(Resource.Id.purposeImageButton);
            Assert.Contains("Bauholz", AndroidHost.DumpScreen());
            LastDialog.Dismiss();
            Click(Resource.Id.rescuePointImageButton);
            // The rescue-point button opens a new activity rather than a dialog.
            Assert.IsType<Cysalix.Activities.Emergency.DetailedRescuePointInfoActivity>(AndroidHost.CurrentActivity);
            Assert.Contains("Revierleiter Maier", AndroidHost.DumpScreen());
        }
    }
}
