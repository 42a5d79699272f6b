/*
 * Base for helpers that inflate a layout resource into a typed view group and later attach it to a
 * parent. The self-referencing type parameter lets AddView return the derived decorator for
 * chaining.
 */
using Android.Views;

namespace Util.M4A.ViewGroupDecorators
{
    internal abstract class ViewGroupDecoratorBase<TViewDecorator, TViewGroup>
        where TViewDecorator : ViewGroupDecoratorBase<TViewDecorator, TViewGroup>
        where TViewGroup : ViewGroup
    {
        public ViewGroup ParentViewGroup { get; private set; }
        public LayoutInflater LayoutInflater { get; private set; }
        public TViewGroup View { get; private set; }

        protected ViewGroupDecoratorBase(ViewGroup parent, LayoutInflater inflater, int resourceId)
        {
            ParentViewGroup = parent;
            LayoutInflater = inflater;
            // Inflated with no root, so the view stays detached until AddView; the cast throws if
            // the layout's root is not a TViewGroup.
            View = (TViewGroup)LayoutInflater.Inflate(resourceId, null);
        }

        public TViewDecorator AddView()
        {
            // A second call fails, since Android rejects adding a view that already has a parent.
            ParentViewGroup.AddView(View);
            return (TViewDecorator)this;
        }
    }
}
