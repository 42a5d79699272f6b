/*
 * Decorator base that fixes the inflated view type to LinearLayout. The parent must also be a
 * LinearLayout, and all arguments are passed on to the base.
 */
using Android.Views;
using Android.Widget;

namespace Util.M4A.ViewGroupDecorators
{
    internal abstract class LinearLayoutDecoratorBase<TViewDecorator> :
        ViewGroupDecoratorBase<TViewDecorator, LinearLayout>
        where TViewDecorator : LinearLayoutDecoratorBase<TViewDecorator>
    {
        public LinearLayoutDecoratorBase(LinearLayout parent, LayoutInflater inflater, int resourcesId) : base(parent, inflater, resourcesId)
        {
        }
    }
}
