/*
 * Runs a step-by-step editor for one cut-piece Input and returns the edited Input to the activity
 * that started it. OnCreate rebuilds the Input, its CutPiece and that piece's OrderPosition from
 * separate string extras, then links them into one owner chain. When the order position allows
 * only one length, OnCreate presets that length. It then initializes the header, the goods-grade
 * and measures steps, and optionally a location step, and hands these steps to the footer in
 * order. The footer's Ready button serializes _input into the result intent, while Back asks for
 * confirmation first.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Widget;
using Cysalix.Data;
using Cysalix.Fragments.Work;
using Util.M4A;
using Util.M4A.Extensions;

namespace Cysalix.Activities.Work {
    [Activity(WindowSoftInputMode = Android.Views.SoftInput.StateHidden, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    internal sealed class WoodCutWizardActivity : FragmentActivity {
        /// <summary>
        /// The one object all steps edit: passed to each step fragment's InitializeWith and
        /// serialized into the result in OnReadyButtonClick.
        /// </summary>
        private Input _input;

        /// <summary>
        /// Extra keys are read from the launching intent, default to false when absent, and are
        /// copied unchanged into the result intent.
        /// </summary>
        public const string Loop = "Loop";
        public const string IncludeData = "IncludeData";

        #region Design

        /// <summary>
        /// Each property looks up its fragment by id on every access instead of caching it, so the
        /// ids must exist in the FrgmWizardWoodCut layout set in OnCreate.
        /// </summary>
        private WoodCutProcessHeaderFragment HeaderFragment {
            get { return (WoodCutProcessHeaderFragment) SupportFragmentManager.FindFragmentById( Resource.Id.frmWizardHeader ); }
        }

        private WoodCutProcessFooterFragment FooterFragment {
            get { return (WoodCutProcessFooterFragment) SupportFragmentManager.FindFragmentById( Resource.Id.frmWizardFooter ); }
        }

        private WoodCutStepGoodsGradesFragment GoodsGradesFragment {
            get { return (WoodCutStepGoodsGradesFragment) SupportFragmentManager.FindFragmentById( Resource.Id.frmWizardStep ); }
        }

        private WoodCutStepMeasuresFragment MeasuresFragment {
            get { return (WoodCutStepMeasuresFragment) SupportFragmentManager.FindFragmentById( Resource.Id.frmWizardStep2 ); }
        }

        private WoodCutStepLocationFragment LocationFragment {
            get { return (WoodCutStepLocationFragment) SupportFragmentManager.FindFragmentById( Resource.Id.frmWizardStep3 ); }
        }
        #endregion

        /// <summary>
        /// Advances the wizard one step through the footer, which holds the step list built in
        /// OnCreate.
        /// </summary>
        public void SkipCurrentWoodCutStep() {
            FooterFragment.SelectNextFragment();
        }

        protected override void OnCreate( Bundle bundle ) {
            try {
                base.OnCreate( bundle );

                this.SetFullScreen( false );

                SetContentView( Resource.Layout.FrgmWizardWoodCut );

                // Each object arrives as its own string extra keyed by its type name; the owner
                // links are set here so later code can walk
                // _input.OwnerCutPiece.OwnerOrderPosition.
                _input = Input.Deserialize( Intent.GetStringExtra( typeof( Input ).Name ) );
                _input.OwnerCutPiece = CutPiece.Deserialize( Intent.GetStringExtra( typeof( CutPiece ).Name ) );
                _input.OwnerCutPiece.OwnerOrderPosition = OrderPosition.Deserialize( Intent.GetStringExtra( typeof( OrderPosition ).Name ) );

                var oderPosition = _input.OwnerCutPiece.OwnerOrderPosition;
                // Example: with Min = Max = 400 and FixValues empty or exactly {400}, Length is
                // preset to 400; with {400, 500} or a single 300 it stays unchanged.
                if ( oderPosition.Min == oderPosition.Max ) {
                    var fixValues = oderPosition.FixValues;

                    var emtpyAndNoFixElements = fixValues.Count == 0;
                    var singleFixElementIsMin = fixValues.Count == 1 && fixValues.Single().Value == oderPosition.Min;
                    var isFix = emtpyAndNoFixElements || singleFixElementIsMin;

                    if ( isFix ) {
                        _input.Length = oderPosition.Min;
                    }
                }

                HeaderFragment.InitializeWith( _input.OwnerCutPiece.OwnerOrderPosition );

                GoodsGradesFragment.InitializeWith( _input );
                // Each time the goods-grade step reports a change in validity, the measures label
                // is rebuilt from the lumber and buyer abbreviations, the input Number and the
                // GoodsGrade held at that moment.
                GoodsGradesFragment.HasValidInputChanged += ( s, e ) => MeasuresFragment.LumberBuyerGoodsGradeTextView.Text = Resources.GetString( Resource.String.forestousageinfo, _input.OwnerCutPiece.OwnerOrderPosition.Lumber.Abbreviation, _input.OwnerCutPiece.OwnerOrderPosition.Buyer.Abbreviation, _input.Number, _input.GoodsGrade.Abbreviation );

                MeasuresFragment.InitializeWith( _input );

                // The list order is the order in which the footer presents the steps: goods
                // grades, measures, then location when CutPieceGps is on.
                var fragments = new System.Collections.Generic.List<WoodCutStepFragmentBase>();
                fragments.Add( GoodsGradesFragment );
                fragments.Add( MeasuresFragment );
                if ( AppHelper.Settings.CutPieceGps ) {
                    LocationFragment.InitializeWith( _input );
                    fragments.Add( LocationFragment );

                    // Auto-location runs only when the input has no valid coordinates yet, so
                    // existing coordinates are not overwritten on open.
                    if ( !_input.HasValidGeoCoordinates && AppHelper.Settings.CutPieceGpsAutoLocate ) {
                        LocationFragment.FindLocation();
                    }
                }

                FooterFragment.InitializeWith( OnReadyButtonClick, fragments.ToArray() );
            }
            catch ( Exception ex ) {
                AppHelper.Log.Error( ex.Message );
                Toast.MakeText( this, ex.Message, ToastLength.Short ).Show();
            }
        }

        /// <summary>
        /// The dialog cannot be dismissed by tapping outside it; "No" does nothing, and "Yes"
        /// leaves through NavigateBack without calling SetResult.
        /// </summary>
        public override void OnBackPressed() {
            var builder = new AlertDialog.Builder( this )
                    .SetIcon( Resource.Drawable.warning )
                    .SetTitle( Resource.String.areyousure )
                .SetView( new TextView( this ) { Text = this.Resources.GetString( Resource.String.allinputswillbelost ) } )
                .SetNegativeButton( Resource.String.no, ( s, ea ) => { } )
                .SetPositiveButton( Resource.String.yes, ( s, ea ) => NavigateBack() )
                    .SetCancelable( false );

            builder.Create().Show();
        }

        /// <summary>
        /// Passed to the footer in OnCreate as its Ready handler; this is the only path that sets
        /// Result.Ok.
        /// </summary>
        private void OnReadyButtonClick( object sender, EventArgs e ) {
            var loop = Intent.GetBooleanExtra( Loop, false );
            var includeData = Intent.GetBooleanExtra( IncludeData, false );
            var resultIntent = new Intent()
                .PutExtra( typeof( Input ).Name, _input.Serialize() )
                .PutExtra( Loop, loop )
                .PutExtra( IncludeData, includeData );
            SetResult( Result.Ok, resultIntent );
            Finish();
        }

        /// <summary>
        /// The dialog lambda needs the base back behaviour, which the override replaces; calling
        /// OnBackPressed here would show the dialog again.
        /// </summary>
        private void NavigateBack() {
            base.OnBackPressed();
        }
    }
}
