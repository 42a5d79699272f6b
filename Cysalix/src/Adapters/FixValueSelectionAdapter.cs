/*
 * Lists fix values in a spinner and creates a new FixValueSelectionItemView for both the closed
 * and the drop-down rows. The array given to the constructor reaches the adapter only when Fill is
 * called.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using Cysalix.Data;
using Cysalix.Views;
using Util.M4A;

namespace Cysalix.Adapters {
    internal sealed class FixValueSelectionAdapter : ArrayAdapter<Fix> {
        private readonly Fix[] _fixValues;

        public FixValueSelectionAdapter( Activity activity, Fix[] fixValues )
                : base( activity, default( int ) ) {
            _fixValues = fixValues;
        }

        /// <summary>
        /// Appends every stored value, so calling it twice lists each value twice.
        /// </summary>
        public void Fill() {
            foreach ( var fixValue in _fixValues ) {
                Add( fixValue );
            }
        }

        public override View GetDropDownView( int position, View convertView, ViewGroup parent ) {
            return new FixValueSelectionItemView( (Activity) Context, GetItem( position ) );
        }

        public override View GetView( int position, View convertView, ViewGroup parent ) {
            return new FixValueSelectionItemView( (Activity) Context, GetItem( position ) );
        }
    }
}
