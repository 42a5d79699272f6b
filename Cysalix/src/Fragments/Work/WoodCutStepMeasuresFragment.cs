/*
 * Shows the measures step of the wood-cut wizard: fixed lengths, treetop, min/max, tolerance and
 * size grade of the owning order position, plus buttons for amount, length and diameter and a free
 * note. InitializeWith binds every control to the shared Input. Amount, length and diameter are
 * entered through number dialogs whose OK callbacks write Input, refresh the button text and error
 * background, and report the validity change. With the FastInputMeasures setting these callbacks
 * chain into the next dialog whose value is still invalid. For the first input of a cut piece,
 * loop and include-data options are also shown and kept as extras on the activity's Intent.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Cysalix.Activities.Work;
using Cysalix.Dialogs;
using Cysalix.Data.Extensions;
using Cysalix.Properties;
using Util.M4A.MathConverters;

namespace Cysalix.Fragments.Work
{
    sealed class WoodCutStepMeasuresFragment : WoodCutStepFragmentBase, IFragmentValidatable
    {
        #region Fragment overrides

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            View view = inflater.Inflate(Resource.Layout.wizard_fragment_measures, container, attachToRoot: false);

            return view;
        }

        #endregion

        #region Fragment override helper
		#region further views needed
        public TextView LumberBuyerGoodsGradeTextView
        {
            get { return View.FindViewById<TextView>(Resource.Id.MeasuresFragmentLumberBuyerGoodsGradeTextView); }
        }

        private TextView FixLengthsLabelTextView
        {
            get { return View.FindViewById<TextView>(Resource.Id.MeasuresFragmentFixLengthLabelTextView); }
        }
        private TextView FixLengthsTextView
        {
            get { return View.FindViewById<TextView>(Resource.Id.MeasuresFragmentFixLengthTextView); }
        }
        private Button SelectFixValueButton
        {
            get { return View.FindViewById<Button>(Resource.Id.MeasuresFragmentSelectFixValueButton); }
        }
        private TextView TreetopTextView
        {
            get { return View.FindViewById<TextView>(Resource.Id.MeasuresFragmentTreetopTextView); }
        }
        private TextView MinMaxTextView
        {
            get { return View.FindViewById<TextView>(Resource.Id.MeasuresFragmentMinMaxTextView); }
        }
        private TextView ToleranceTextView
        {
            get { return View.FindViewById<TextView>(Resource.Id.MeasuresFragmentToleranceTextView); }
        }
        private TextView SizeGradeTextView
        {
            get { return View.FindViewById<TextView>(Resource.Id.MeasuresFragmentSizeGradeTextView); }
        }
        private Button AmountButton
        {
            get { return View.FindViewById<Button>(Resource.Id.MeasuresFragmentAmountButton); }
        }
        private Button LengthButton
        {
            get { return View.FindViewById<Button>(Resource.Id.MeasuresFragmentLengthButton); }
        }
        private Button DiameterButton
        {
            get { return View.FindViewById<Button>(Resource.Id.MeasuresFragmentDiameterButton); }
        }
        private FrameLayout LengthErrorFrameLayout
        {
            get { return View.FindViewById<FrameLayout>(Resource.Id.MeasuresFragmentLengthErrorFrameLayout); }
        }
        private FrameLayout DiameterErrorFrameLayout
        {
            get { return View.FindViewById<FrameLayout>(Resource.Id.MeasuresFragmentDiameterErrorFrameLayout); }
        }
        private EditText NoteEditText
        {
            get { return View.FindViewById<EditText>(Resource.Id.MeasuresFragmentNoteEditText); }
        }

        private TableLayout LoopTableLayout
        {
            get { return View.FindViewById<TableLayout>(Resource.Id.MeasuresFragmentLoopTableLayout); }
        }
        private CheckBox LoopCheckBox
        {
            get { return View.FindViewById<CheckBox>(Resource.Id.MeasuresFragmentLoopCheckBox); }
        }
        private CheckBox IncludeDataCheckBox
        {
            get { return View.FindViewById<CheckBox>(Resource.Id.MeasuresFragmentIncludedDataCheckBox); }
        }
		#endregion

        /// <summary>
        /// Must run after OnCreateView, since every view property resolves through
        /// View.FindViewById on each access.
        /// </summary>
        public override void InitializeWith(Data.Input input)
        {
            base.InitializeWith(input);

            Data.OrderPosition orderPosition = Input.OwnerCutPiece.OwnerOrderPosition;

            // Fixed lengths are offered only when at least one fix value is positive: then the
            // label is hidden and the button lets the user pick one; otherwise a dash is shown
            // instead of the list.
            if (orderPosition.FixValues.Any(f => f.Value > 0))
            {
                FixLengthsLabelTextView.Visibility = ViewStates.Gone;
                SelectFixValueButton.Visibility = ViewStates.Visible;
                SelectFixValueButton.Click += delegate { ShowFixValueSelectionDialog(); };
                FixLengthsTextView.Text = orderPosition.ToFormattedFixValuesString();
            }
            else
            {
                FixLengthsLabelTextView.Visibility = ViewStates.Visible;
                SelectFixValueButton.Visibility = ViewStates.Gone;

                FixLengthsTextView.Text = "-";
            }

            AmountButton.Click += delegate { ShowAmountInputDialog(); };
            LengthButton.Click += delegate { ShowLengthInputDialog(); };
            DiameterButton.Click += delegate { ShowDiameterInputDialog(); };
            NoteEditText.TextChanged += delegate { input.Note = NoteEditText.Text; };

            TreetopTextView.Text = Resources.GetString(Resource.String.input_screen_treetop, orderPosition.Treetop);
            MinMaxTextView.Text = Resources.GetString(Resource.String.input_screen_min_max,
                                                      ValueConverter.CentimeterToMeter(orderPosition.Min),
                                                      ValueConverter.CentimeterToMeter(orderPosition.Max));
            ToleranceTextView.Text = Resources.GetString(Resource.String.input_screen_treetop, orderPosition.Tolerance);
            SizeGradeTextView.Text = orderPosition.SizeGrade.ToFormattedAbbreviationFromToString();

            // Fills the controls from the current input; because the note handler is already
            // attached, SetNoteEditText writes the same note back into input.Note.
            SetAmountButtonText(input);
            SetLengthButtonText(input);
            SetDiameterButtonText(input);
            SetNoteEditText(input.Note);

            // The loop options appear only while the cut piece has no inputs yet; for any later
            // input the whole loop table is hidden.
            bool isFirstInputOfCutPiece = Input.OwnerCutPiece.Inputs.Count == 0;
            if (isFirstInputOfCutPiece)
            {
                // Both choices live as extras on the activity's Intent rather than in the
                // fragment, so they outlive this fragment and are read back below when the next
                // first input is shown.
                LoopCheckBox.CheckedChange += delegate
                {
                    IncludeDataCheckBox.Visibility = LoopCheckBox.Checked ? ViewStates.Visible : ViewStates.Gone;
                    Activity.Intent.PutExtra(WoodCutWizardActivity.Loop, LoopCheckBox.Checked);
                };
                IncludeDataCheckBox.CheckedChange += delegate { Activity.Intent.PutExtra(WoodCutWizardActivity.IncludeData, IncludeDataCheckBox.Checked); };
                // Handlers are attached before restoring, so a restored true value fires them,
                // which updates the include-data visibility and rewrites the extra.
                LoopCheckBox.Checked = Activity.Intent.GetBooleanExtra(WoodCutWizardActivity.Loop, false);
                IncludeDataCheckBox.Checked = Activity.Intent.GetBooleanExtra(WoodCutWizardActivity.IncludeData, false);
            }
            else
            {
                LoopTableLayout.Visibility = ViewStates.Gone;
            }
        }

        #region Set*ButtonText(Input input) and SetNoteEditText(string note) Helper

        private void SetAmountButtonText(Data.Input input)
        {
            AmountButton.Text = input.Amount.ToString();
        }
        /// <summary>
        /// The button shows LengthInMeter while the dialog edits Length; an invalid length puts the
        /// error background behind the button, and a valid one clears it by passing null.
        /// </summary>
        private void SetLengthButtonText(Data.Input input)
        {
            LengthButton.Text = Resources.GetString(Resource.String.input_screen_length, input.LengthInMeter);

            Drawable drawable = input.HasValidLength ? null : Resources.GetDrawable(Resource.Drawable.input_error_background);
            LengthErrorFrameLayout.SetBackgroundDrawable(drawable);
        }
        /// <summary>
        /// Same pattern as the length: diameter text, plus the error background while
        /// HasValidDiameter is false.
        /// </summary>
        private void SetDiameterButtonText(Data.Input input)
        {
            DiameterButton.Text = Resources.GetString(Resource.String.input_screen_treetop, input.Diameter);

            Drawable drawable = input.HasValidDiameter ? null : Resources.GetDrawable(Resource.Drawable.input_error_background);
            DiameterErrorFrameLayout.SetBackgroundDrawable(drawable);
        }

        private void SetNoteEditText(string note)
        {
            NoteEditText.Text = note;
        }

        #endregion

        #region Dialog Helper

        private void ShowFixValueSelectionDialog()
        {
            // The callback ignores the chosen fix and redraws from Input, so it shows Input's
            // length as it stands after the dialog; with FastInputMeasures it then opens the
            // diameter dialog if the diameter is still invalid.
            var selectedCallback = new Action<Data.Fix>((Data.Fix fix) =>
                {
                    SetLengthButtonText(Input);
                    OnHasValidInputChanged();
                    if (AppHelper.Settings.FastInputMeasures)
                    {
                        if (!Input.HasValidDiameter)
                        {
                            ShowDiameterInputDialog();
                        }
                    }
                });
            var dialog = new FixValueSelectionDialog(Input, selectedCallback);
            // The dialog's type name serves as its fragment tag.
            dialog.Show(Activity.SupportFragmentManager, typeof(FixValueSelectionDialog).Name);
        }
        /// <summary>
        /// Each number dialog starts at the current Input value and reports back to its own
        /// OkCancel handler below.
        /// </summary>
        private void ShowAmountInputDialog()
        {
            var dialog = new NumberInput1To9Step1Dialog(AmountOkCancelClicked) { Value = Input.Amount };
            dialog.Show(Activity.SupportFragmentManager, typeof(NumberInput1To9Step1Dialog).Name);
        }
        private void ShowLengthInputDialog()
        {
            var dialog = new NumberInput0To39_9Step0_1Dialog(LengthOkCancelClicked) { Value = Input.Length };
            dialog.Show(Activity.SupportFragmentManager, typeof(NumberInput0To39_9Step0_1Dialog).Name);
        }
        private void ShowDiameterInputDialog()
        {
            var dialog = new NumberInput0To99Step1Dialog(DiameterOkCancelClicked) { Value = Input.Diameter };
            dialog.Show(Activity.SupportFragmentManager, typeof(NumberInput0To99Step1Dialog).Name);
        }

        /// <summary>
        /// Only the positive button changes anything; cancel or any other button leaves Input and
        /// the screen untouched.
        /// </summary>
        private void AmountOkCancelClicked(object sender, DialogClickEventArgs e)
        {
            switch (e.Which)
            {
                case (int)DialogButtonType.Positive:
                {
                    var dialog = sender as NumberInput1To9Step1Dialog;
                    Input.Amount = dialog.Value;
                    SetAmountButtonText(Input);
                    OnHasValidInputChanged();

                    // At most one follow-up dialog opens here: an invalid length goes first and
                    // the length handler then moves on to the diameter; if only the diameter is
                    // invalid, its dialog opens directly.
                    if (AppHelper.Settings.FastInputMeasures)
                    {
                        if (!Input.HasValidLength)
                            ShowLengthInputDialog();

                        else if (!Input.HasValidDiameter)
                            ShowDiameterInputDialog();
                    }
                } break;
            }
        }
        private void LengthOkCancelClicked(object sender, DialogClickEventArgs e)
        {
            switch (e.Which)
            {
                case (int)DialogButtonType.Positive:
                    {
                        var dialog = sender as NumberInput0To39_9Step0_1Dialog;
                        Input.Length = dialog.Value;
                        SetLengthButtonText(Input);
                        OnHasValidInputChanged();
                        if (AppHelper.Settings.FastInputMeasures)
                        {
                            if (!Input.HasValidDiameter)
                                ShowDiameterInputDialog();
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Diameter is last in the fast-input chain, so its OK opens nothing further.
        /// </summary>
        private void DiameterOkCancelClicked(object sender, DialogClickEventArgs e)
        {
            switch (e.Which)
            {
                case (int)DialogButtonType.Positive:
                    {
                        var dialog = sender as NumberInput0To99Step1Dialog;
                        Input.Diameter = dialog.Value;
                        SetDiameterButtonText(Input);
                        OnHasValidInputChanged();
                    }
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Delegates entirely to Input.HasValidMeasures; the note and the loop options take no part
        /// in it.
        /// </summary>
        public override bool HasValidInput
        {
            get { return Input.HasValidMeasures; }
        }
    }
    #endregion
}
