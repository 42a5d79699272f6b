// Stand-in for Android's API (Android.Util.IAttributeSet): named by the views' XML constructors;
// the inflater uses their (Context) constructors.
namespace Android.Util
{
    public partial interface IAttributeSet { }
}
