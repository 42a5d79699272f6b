/*
 * Fills a spinner with working areas for filtering. Fill adds a synthetic "all" entry first,
 * followed by each distinct working area used by the shared order positions. GetView highlights
 * the row that matches AppHelper.SelectedWorkingArea, or the "all" row when nothing is selected.
 */
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Cysalix.Data;
using Cysalix.Views;

namespace Cysalix.Adapters {
    internal sealed class WorkingAreaSelectionAdapter : ArrayAdapter<WorkingArea> {
        public WorkingAreaSelectionAdapter( Activity activity ) : base( activity, 0 ) { }

        public void Fill() {
            // Both fields hold the localized "all" text, so this entry displays as "all / all" and
            // sits at position 0.
            var allWorkingAreas = new WorkingArea {
                ForestDistrict = Context.Resources.GetString( Resource.String.all ),
                Section = Context.Resources.GetString( Resource.String.all )
            };
            Add( allWorkingAreas );

            // OrderBy is a stable sort, so sorting by Section and then by ForestDistrict gives
            // district order with sections sorted within each district; Distinct uses
            // WorkingArea's equality.
            var orderWorkingAreas = AppHelper.OrderPositions
                                             .Select( op => op.WorkingArea )
                                             .OrderBy(wa=>wa.Section)
                                             .OrderBy(wa=>wa.ForestDistrict)
                                             .Distinct();
            foreach ( var orderWorkingArea in orderWorkingAreas ) {
                Add( orderWorkingArea );
            }
        }

        public override View GetDropDownView( int position, View convertView, ViewGroup parent ) {
            return new WorkingAreaSelectionItemView( (Activity) Context, GetItem( position ) );
        }

        public override View GetView( int position, View convertView, ViewGroup parent ) {
            var workingArea = GetItem( position );

            var workingAreaSelectionItemView = new WorkingAreaSelectionItemView( (Activity) Context, workingArea );
            // The second condition marks position 0, the "all" entry, as selected when no area is
            // chosen.
            if ( ( workingArea.Equals( AppHelper.SelectedWorkingArea ) ) || ( AppHelper.SelectedWorkingArea == null && position == 0 ) ) {
                workingAreaSelectionItemView.SetBackgroundResource( Resource.Color.SelectedWorkingArea );
                // An alpha of 127 out of 255 draws the highlight at about half opacity.
                workingAreaSelectionItemView.Background.SetAlpha( 127 );
            }

            return workingAreaSelectionItemView;
        }
    }
}
