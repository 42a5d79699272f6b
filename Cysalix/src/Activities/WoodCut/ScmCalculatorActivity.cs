/*
 * Sums the solid cubic meters of the cut pieces in the order positions of the selected working
 * area, narrowed by checkbox filters and a length range. The order positions are loaded once in
 * the constructor. OnCreate builds one checkbox per distinct value for each filter category and
 * wires the length buttons and the compute button. Both length bounds are edited in the same
 * number dialog type, told apart by its fragment tag, and every accepted value re-checks the range
 * and enables or disables computing. Computing chains the filter methods and shows the sum and the
 * count in a dialog.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.App;
using Android.Widget;
using Cysalix.Data;
using Cysalix.Fragments;
using Cysalix.Dialogs;
using Cysalix.WoodCutServices;
using Android.Content;

namespace Cysalix.Activities.WoodCut {

    [Activity(Label = "@string/ScmCalculator", Icon = "@drawable/calculator", ScreenOrientation = ScreenOrientation.Portrait)]
    sealed class ScmCalculatorActivity : FragmentActivity {

        // Initialized in constructor.
        readonly OrderPosition[] SelectedOrderPositions;

        // Controls.
        WorkingAreaFragment WorkingAreaFragment { get { return (WorkingAreaFragment)SupportFragmentManager.FindFragmentById(Resource.Id.workingAreaFragment); } }
        Button ComputeScmButton { get { return FindViewById<Button>(Resource.Id.computeScmButton); } }
        TextView NotAvailableTextView { get { return FindViewById<TextView>(Resource.Id.notAvailableTextView); } }
        LinearLayout OrderNumbersLinearLayout { get { return FindViewById<LinearLayout>(Resource.Id.orderNumbersLinearLayout); } }
        LinearLayout OrderersLinearLayout { get { return FindViewById<LinearLayout>(Resource.Id.ordererLinearLayout); } }
        LinearLayout BuyersLinearLayout { get { return FindViewById<LinearLayout>(Resource.Id.buyerLinearLayout); } }
        LinearLayout LumbersLinearLayout { get { return FindViewById<LinearLayout>(Resource.Id.lumberLinearLayout); } }
        LinearLayout GoodsGradesLinearLayout { get { return FindViewById<LinearLayout>(Resource.Id.goodsGradeLinearLayout); } }
        LinearLayout SizeGradesLinearLayout { get { return FindViewById<LinearLayout>(Resource.Id.sizeGradeLinearLayout); } }
        Button LengthFromButton { get { return FindViewById<Button>(Resource.Id.lengthFromButton); } }
        Button LengthToButton { get { return FindViewById<Button>(Resource.Id.lengthToButton); } }
        FrameLayout LengthToErrorFrameLayout { get { return FindViewById<FrameLayout>(Resource.Id.lengthToErrorFrameLayout); } }

        // Additional fields.
        int _lengthFrom;
        /// <summary>
        /// Bounds are integers shown divided by 100, e.g. 250 appears as 2.5 in the meter text; the
        /// upper bound starts at the dialog maximum so the default range filters nothing.
        /// </summary>
        int _lengthTo = NumberInput0To39_9Step0_1Dialog.MaxValue;
        bool _isLengthValid = true; // Initially valid because _lengthFrom and _lengthTo are same.


        public ScmCalculatorActivity() {
            SelectedOrderPositions = AppHelper.GetOrderPositionsOfSelectedWorkingArea();
        }


        protected override void OnCreate(Bundle bundle) {
            try {
                base.OnCreate(bundle);

                SetContentView(Resource.Layout.ScmCalculator);

                WorkingAreaFragment.SetWorkingArea(AppHelper.SelectedWorkingArea);
                FillOrderNumbers();
                FillOrderers();
                FillBuyers();
                FillLumbers();
                FillGoodsGrades();
                FillSizeGrades();

                LengthFromButton.Click += (sender, e) => ShowLengthFromInputDialog();
                LengthToButton.Click += (sender, e) => ShowLengthToInputDialog();
                SetLengthFromButtonText();
                SetLengthToButtonText();

                // Categories combine with AND, checked values within one category with OR: with
                // order numbers A and B and orderer X checked, an input stays only if its order
                // number is A or B and its orderer is X. A category with nothing checked passes
                // everything through.
                ComputeScmButton.Click += (sender, e) => {
                    // Deleted cut pieces are left out, and each remaining cut piece contributes
                    // only its current input.
                    var inputs = SelectedOrderPositions.SelectMany(op => op.CutPieces.Where(cp => !cp.Deleted).Select(cp => cp.CurrentInput));
                    inputs = FilterOrderNumbers(inputs);
                    inputs = FilterOrderers(inputs);
                    inputs = FilterBuyers(inputs);
                    inputs = FilterLumbers(inputs);
                    inputs = FilterGoodsGrades(inputs);
                    inputs = FilterSizeGrades(inputs);
                    inputs = FilterLengths(inputs);
                    // An empty result sums to zero and the dialog is still shown.
                    var scm = inputs.Sum(i => i.SolidCubicMeter);

                    var msgText = new TextView(this) { Text = Resources.GetString(Resource.String.ScmResult, scm), TextSize = 28, Gravity = Android.Views.GravityFlags.Center };
                    // Count() enumerates the filtered sequence again; when no filter applied, that
                    // re-runs the original query over the order positions.
                    var dialog = new AlertDialog.Builder(this).SetIcon(Resource.Drawable.calculator)
                        .SetTitle(Resources.GetString(Resource.String.NumberOfSelectedInputs, inputs.Count()))
                        .SetView(msgText)
                        .SetPositiveButton(Resource.String.Ok, (s, ea) => { })
                        .Create();
                    dialog.Show();
                };
            }
            catch (Exception ex) {
                // Setup failures are logged at fatal level together with the stack trace.
                AppHelper.Log.Fatal(ex.Message);
                AppHelper.Log.Fatal(ex.StackTrace);
                Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
            }
        }

        void SetLengthFromButtonText() {
            LengthFromButton.Text = Resources.GetString(Resource.String.MeterValue, _lengthFrom / 100d);
        }

        void SetLengthToButtonText() {
            LengthToButton.Text = Resources.GetString(Resource.String.MeterValue, _lengthTo / 100d);

            // Validity is recomputed only here, so every change to either bound must call this
            // method. Example: from 300 to 250 is invalid and gets the error border, any upper
            // bound of 0 is invalid, and equal bounds are valid.
            _isLengthValid = _lengthTo > 0 && !(_lengthTo < _lengthFrom);
            Drawable errorDrawable = _isLengthValid ? null : Resources.GetDrawable(Resource.Drawable.invalid_box_border); // Only border.
            LengthToErrorFrameLayout.SetBackgroundDrawable(errorDrawable);
        }

        /// <summary>
        /// Shared by both length dialogs; only the positive button changes a bound, and the tag
        /// given in Show decides which, so these tag strings must match the ones in the two Show
        /// methods. Both texts are then refreshed, which also updates the validity that enables the
        /// compute button.
        /// </summary>
        void LengthOkCancelClicked(object sender, DialogClickEventArgs e) {
            switch (e.Which) {
                case (int)DialogButtonType.Positive:
                    var dialog = sender as NumberInput0To39_9Step0_1Dialog;
                    if (dialog.Tag == typeof(NumberInput0To39_9Step0_1Dialog).Name + "_From") {
                        _lengthFrom = dialog.Value;
                    }
                    else if (dialog.Tag == typeof(NumberInput0To39_9Step0_1Dialog).Name + "_To") {
                        _lengthTo = dialog.Value;
                    }
                    SetLengthFromButtonText();
                    SetLengthToButtonText();
                    ComputeScmButton.Enabled = _isLengthValid;
                    break;
            }
        }

        void ShowLengthFromInputDialog() {
            var dialog = new NumberInput0To39_9Step0_1Dialog(LengthOkCancelClicked);
            // The dialog opens on the current bound, so accepting it unchanged keeps the value.
            dialog.Value = _lengthFrom;
            dialog.Show(SupportFragmentManager, typeof(NumberInput0To39_9Step0_1Dialog).Name + "_From");
        }

        void ShowLengthToInputDialog() {
            var dialog = new NumberInput0To39_9Step0_1Dialog(LengthOkCancelClicked);
            dialog.Value = _lengthTo;
            dialog.Show(SupportFragmentManager, typeof(NumberInput0To39_9Step0_1Dialog).Name + "_To");
        }

        /// <summary>
        /// Order positions without an order number are skipped. Only this category has the
        /// not-available hint: it is hidden when some order number exists, otherwise the empty
        /// checkbox list is hidden and the hint stays.
        /// </summary>
        void FillOrderNumbers() {
            var orderNumbers = SelectedOrderPositions.Where(op => !string.IsNullOrEmpty(op.OrderNumber)).Select(op => op.OrderNumber).Distinct().OrderBy(v => v);
            if (orderNumbers.Any()) {
                NotAvailableTextView.Visibility = Android.Views.ViewStates.Gone;
            }
            else {
                OrderNumbersLinearLayout.Visibility = Android.Views.ViewStates.Gone;
            }
 
            foreach (var v in orderNumbers) {
                OrderNumbersLinearLayout.AddView(new CheckBox(this) { Text = v });
            }
        }

        void FillOrderers() {
            // Orderers, buyers, lumbers and size grades are matched as ToString texts, so the
            // filter methods must use the same form to equal these checkbox texts; Distinct and
            // OrderBy give one box per text in string order.
            var orderers = SelectedOrderPositions.Select(op => op.Orderer.ToString()).Distinct().OrderBy(v => v);
            foreach (var v in orderers) {
                OrderersLinearLayout.AddView(new CheckBox(this) { Text = v });
            }
        }

        void FillBuyers() {
            var buyers = SelectedOrderPositions.Select(op => op.Buyer.ToString()).Distinct().OrderBy(v => v);
            foreach (var v in buyers) {
                BuyersLinearLayout.AddView(new CheckBox(this) { Text = v });
            }
        }

        void FillLumbers() {
            var lumbers = SelectedOrderPositions.Select(op => op.Lumber.ToString()).Distinct().OrderBy(v => v);
            foreach (var v in lumbers) {
                LumbersLinearLayout.AddView(new CheckBox(this) { Text = v });
            }
        }

        void FillGoodsGrades() {
            // The boxes list every goods grade of every order position, while FilterGoodsGrades
            // compares them with the grade of each input.
            var goodsGrades = SelectedOrderPositions.SelectMany(op => op.GoodsGrades).Select(gg => gg.ToString()).Distinct().OrderBy(v => v);
            foreach (var v in goodsGrades) {
                GoodsGradesLinearLayout.AddView(new CheckBox(this) { Text = v });
            }
        }

        void FillSizeGrades() {
            var sizeGrades = SelectedOrderPositions.Select(op => op.SizeGrade.ToString()).Distinct().OrderBy(v => v);
            foreach (var v in sizeGrades) {
                SizeGradesLinearLayout.AddView(new CheckBox(this) { Text = v });
            }
        }

        /// <summary>
        /// Every child is cast to CheckBox, so these layouts must hold nothing else; the result
        /// holds the texts of the checked boxes in layout order and is empty when none is checked.
        /// </summary>
        string[] GetFilters(LinearLayout filterLinearLayout) {
            var filters = new List<string>();
            for (int i = 0; i < filterLinearLayout.ChildCount; i++) {
                var checkBox = (CheckBox)filterLinearLayout.GetChildAt(i);
                if (checkBox.Checked) {
                    filters.Add(checkBox.Text);
                }
            }
            return filters.ToArray();
        }


        /// <summary>
        /// An empty selection returns the inputs unchanged, while a non-empty one copies the
        /// matches into a list; inputs without an order number never match because no box exists
        /// for them.
        /// </summary>
        IEnumerable<Input> FilterOrderNumbers(IEnumerable<Input> inputs) {
            var orderNumbers = GetFilters(OrderNumbersLinearLayout);

            if (orderNumbers.Any()) {
                var list = new List<Input>();
                // Filter all inputs.
                foreach (var input in inputs) {
                    var orderNumber = input.OwnerCutPiece.OwnerOrderPosition.OrderNumber;
                    if (orderNumbers.Contains(orderNumber)) {
                        list.Add(input);
                    }
                }

                return list;
            }
            else {
                return inputs;
            }
        }

        IEnumerable<Input> FilterOrderers(IEnumerable<Input> inputs) {
            var orderers = GetFilters(OrderersLinearLayout);

            if (orderers.Any()) {
                var list = new List<Input>();
                // Filter all inputs.
                foreach (var input in inputs) {
                    var orderer = input.OwnerCutPiece.OwnerOrderPosition.Orderer.ToString();
                    if (orderers.Contains(orderer)) {
                        list.Add(input);
                    }
                }

                return list;
            }
            else {
                return inputs;
            }
        }

        IEnumerable<Input> FilterBuyers(IEnumerable<Input> inputs) {
            var buyers = GetFilters(BuyersLinearLayout);

            if (buyers.Any()) {
                var list = new List<Input>();
                // Filter all inputs.
                foreach (var input in inputs) {
                    var buyer = input.OwnerCutPiece.OwnerOrderPosition.Buyer.ToString();
                    if (buyers.Contains(buyer)) {
                        list.Add(input);
                    }
                }

                return list;
            }
            else {
                return inputs;
            }
        }

        IEnumerable<Input> FilterLumbers(IEnumerable<Input> inputs) {
            var lumbers = GetFilters(LumbersLinearLayout);

            if (lumbers.Any()) {
                var list = new List<Input>();
                // Filter all inputs.
                foreach (var input in inputs) {
                    var lumber = input.OwnerCutPiece.OwnerOrderPosition.Lumber.ToString();
                    if (lumbers.Contains(lumber)) {
                        list.Add(input);
                    }
                }

                return list;
            }
            else {
                return inputs;
            }
        }

        IEnumerable<Input> FilterGoodsGrades(IEnumerable<Input> inputs) {
            var goodsGrades = GetFilters(GoodsGradesLinearLayout);

            if (goodsGrades.Any()) {
                var list = new List<Input>();
                // Filter all inputs.
                foreach (var input in inputs) {
                    // Unlike the other category filters, this reads the grade from the input
                    // itself, not from its order position.
                    var goodsGrade = input.GoodsGrade.ToString();
                    if (goodsGrades.Contains(goodsGrade)) {
                        list.Add(input);
                    }
                }

                return list;
            }
            else {
                return inputs;
            }
        }

        IEnumerable<Input> FilterSizeGrades(IEnumerable<Input> inputs) {
            var sizeGrades = GetFilters(SizeGradesLinearLayout);

            if (sizeGrades.Any()) {
                var list = new List<Input>();
                // Filter all inputs.
                foreach (var input in inputs) {
                    var sizeGrade = input.OwnerCutPiece.OwnerOrderPosition.SizeGrade.ToString();
                    if (sizeGrades.Contains(sizeGrade)) {
                        list.Add(input);
                    }
                }

                return list;
            }
            else {
                return inputs;
            }
        }


        /// <summary>
        /// Skipped while the range is the default full span; otherwise both bounds are inclusive
        /// and in the same integer units as the input length, e.g. from 200 to 400 keeps 200 and
        /// 400 but drops 401.
        /// </summary>
        IEnumerable<Input> FilterLengths(IEnumerable<Input> inputs) {
            if (_lengthFrom > 0 || _lengthTo < NumberInput0To39_9Step0_1Dialog.MaxValue) {
                var list = new List<Input>();
                // Filter all inputs.
                foreach (var input in inputs) {
                    if (input.Length >= _lengthFrom && input.Length <= _lengthTo) {
                        list.Add(input);
                    }
                }

                return list;
            }
            else {
                return inputs;
            }
        }


    }
}
