// Stand-in for Android's API (Android.Graphics.Drawables: Drawable, BitmapDrawable, ColorDrawable):
// drawables keep what they were made from and their alpha; nothing is drawn.
namespace Android.Graphics.Drawables
{
    public abstract partial class Drawable : Java.Lang.Object
    {
        public int Alpha { get; set; } = 255;

        public void SetAlpha(int alpha) => Alpha = alpha;

        public static Drawable CreateFromPath(string pathName) => new BitmapDrawable(BitmapFactory.DecodeFile(pathName));
    }

    public partial class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }

        public Bitmap Bitmap { get; }
    }

    public partial class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }

        public Color Color { get; set; }
    }
}
