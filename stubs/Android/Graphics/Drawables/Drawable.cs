// Stand-in for Android's API (Android.Graphics.Drawables: Drawable, BitmapDrawable, ColorDrawable):
// drawables keep nothing; nothing is drawn.
namespace Android.Graphics.Drawables
{
    public abstract partial class Drawable : Java.Lang.Object
    {
        public void SetAlpha(int alpha) { }
    }

    public partial class BitmapDrawable : Drawable { }

    public partial class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { }
    }
}
