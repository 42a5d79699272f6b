/*
 * Contract for views that fill themselves from one entity, given the hosting activity.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using Cysalix.Data;

namespace Cysalix.Adapters
{
    internal interface IEntityPreparable<TEntity> where TEntity : EntityBase
    {
        void Prepare(Activity activity, TEntity entity);
    }
}
