/*
 * Binds entities to rows by creating a new TItemView for every row through its parameterless
 * constructor and filling it with Prepare. The resource id passed to the base is 0, because
 * GetView never inflates a layout.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Cysalix.Data;
using Util.M4A;

namespace Cysalix.Adapters {
    internal sealed class EntityArrayAdapter<TEntity, TItemView> : ArrayAdapter<TEntity>
            where TItemView : View, IEntityPreparable<TEntity>, new()
            where TEntity : EntityBase {

        public EntityArrayAdapter( Activity activity )
                : base( activity, default( int ) ) {
        }

        public override View GetView( int position, View convertView, ViewGroup parent ) {
            var itemView = new TItemView();
            itemView.Prepare( (Activity) Context, GetItem( position ) );
            return itemView;
        }
    }
}
