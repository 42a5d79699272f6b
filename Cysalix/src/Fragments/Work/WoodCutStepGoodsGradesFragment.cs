/*
 * Shows the goods-grade step of the wood-cut wizard and writes the user's choices straight into
 * the Data.Input it is given. InitializeWith fills the header, binds the number box and both check
 * boxes to the input, and adds one radio button per goods grade of the owning order position,
 * recording each in the shared button-to-grade map. It needs the inflated view from OnCreateView,
 * because every view property looks itself up through View.FindViewById. OnResume then uses the
 * map to check the button matching the stored grade, or, when exactly one grade exists, checks it
 * and may skip the step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics.Drawables;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Text;

namespace Cysalix.Fragments.Work
{
    sealed class WoodCutStepGoodsGradesFragment : WoodCutStepFragmentBase, IFragmentValidatable
    {
        /// <summary>
        /// Filled only by InitializeWith and read by OnResume and the radio handlers; its Count
        /// decides whether the single-grade shortcut in OnResume applies.
        /// </summary>
        private readonly Dictionary<RadioButton, Data.GoodsGrade> _radioButtonToGoodsGradeMappings =
            new Dictionary<RadioButton, Data.GoodsGrade>();

		private TextView LumberBuyerTextView
        {
            get { return View.FindViewById<TextView>(Resource.Id.GoodsGradeFragmentLumberBuyerTextView); }
        }

        private EditText NumberEditText
        {
            get { return View.FindViewById<EditText>(Resource.Id.GoodsGradeFragmentNumberEditText); }
        }

        private CheckBox IsFetchedCheckBox
        {
            get { return View.FindViewById<CheckBox>(Resource.Id.GoodsGradeFragmentIsFetchedCheckBox); }
        }

        private CheckBox IsUncutPartCheckBox
        {
            get { return View.FindViewById<CheckBox>(Resource.Id.GoodsGradeFragmentIsUncutPartCheckBox); }
        }

        private RadioGroup GoodsGradesRadioGroup
        {
            get { return View.FindViewById<RadioGroup>(Resource.Id.GoodsGradeFragmentGoodsGradesRadioGroup); }
        }

        /// <summary>
        /// Evaluated against the shared Input, so it reflects whatever number and grade the
        /// handlers set up in InitializeWith have written.
        /// </summary>
        public override bool HasValidInput
        {
            get
            {
                // The piece number must lie in 0 to MAX_NUMBER, the largest nine-digit value, and a
                // valid goods grade must be chosen.
                return Input.Number >= 0 && Input.Number <= AppHelper.MAX_NUMBER
                    && Input.GoodsGrade != null && Input.GoodsGrade.IsValid;
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            View view = inflater.Inflate(Resource.Layout.wizard_fragment_goods_grade, container, attachToRoot: false);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // With exactly one grade there is nothing to choose; checking its button fires that
            // button's CheckedChange handler, which stores the grade and reports the validity
            // change before any skip happens.
            if (_radioButtonToGoodsGradeMappings.Count == 1)
            {
                RadioButton singleRadioButton = _radioButtonToGoodsGradeMappings.Single().Key;

                singleRadioButton.Checked = true;

                // The skip happens only when the hosting activity is the wood-cut wizard;
                // otherwise the step stays visible with its single grade checked.
                if (AppHelper.Settings.FastInputGoodsGrades)
                {
                    var wizardActivity = Activity as Activities.Work.WoodCutWizardActivity;
                    if (wizardActivity != null)
                    {
                        wizardActivity.SkipCurrentWoodCutStep();
                        return;
                    }
                }
            }
            else
            {
                // Restores the selection from Input.GoodsGrade, for example when coming back to
                // this step: each button is checked exactly when its grade equals the stored one.
                foreach (KeyValuePair<RadioButton, Data.GoodsGrade> mapping in _radioButtonToGoodsGradeMappings)
                {
                    RadioButton radioButton = mapping.Key;
                    Data.GoodsGrade goodsGrade = mapping.Value;

                    if (goodsGrade != null)
                    {
                        radioButton.Checked = goodsGrade.Equals(Input.GoodsGrade);
                    }
                }
            }

        }

        public override void InitializeWith(Data.Input input)
        {
            base.InitializeWith(input);

            Data.OrderPosition orderPosition = input.OwnerCutPiece.OwnerOrderPosition;

			LumberBuyerTextView.Text = Resources.GetString(Resource.String.input_screen_lumber_buyer,
                orderPosition.Lumber.Abbreviation, orderPosition.Buyer.Abbreviation);

            // The handler is attached before the text is set below, so that initial assignment
            // already runs it and reports validity once.
            NumberEditText.TextChanged += delegate
            {
                int number = input.Number;
                // int.TryParse sets number to 0 when parsing fails, so clearing the box or typing
                // non-numeric text stores Number 0.
                int.TryParse(NumberEditText.Text, out number);
                input.Number = number;
                OnHasValidInputChanged();
            };
            NumberEditText.Text = input.Number.ToString();

            // Same order as the number box: the handler comes first, so setting Checked from the
            // input only writes the same value back.
            IsFetchedCheckBox.CheckedChange += (s, e) => input.IsFetched = e.IsChecked;
            IsFetchedCheckBox.Checked = input.IsFetched;

            IsUncutPartCheckBox.CheckedChange += (s, e) => input.IsUncutPart = e.IsChecked;
            IsUncutPartCheckBox.Checked = input.IsUncutPart;

			foreach (Data.GoodsGrade goodsGrade in input.OwnerCutPiece.OwnerOrderPosition.GoodsGrades)
            {
                var radioButton = new RadioButton(Activity) { Text = goodsGrade.ToString() };
                // Only the newly checked button acts; the RadioGroup unchecking the previous
                // button is ignored. The grade is looked up by the captured button, which is added
                // to the map just below, before any click can fire this.
                radioButton.CheckedChange += (sender, e) =>
                {
                    if (e.IsChecked)
                    {
                        input.GoodsGrade = _radioButtonToGoodsGradeMappings[radioButton];
                        OnHasValidInputChanged();
                    }
                };
                GoodsGradesRadioGroup.AddView(radioButton);
                _radioButtonToGoodsGradeMappings.Add(radioButton, goodsGrade);
            }
        }
    }
}
