// Stand-in for Android's API (Android.Graphics: Color, Paint, PathEffect, DashPathEffect, Typeface,
// Bitmap, BitmapFactory, Format): values are kept as set; a bitmap keeps its encoded bytes.
using System.IO;

namespace Android.Graphics
{
    public partial struct Color
    {
        readonly int _argb;

        public Color(int argb) { _argb = argb; }

        public int ToArgb() => _argb;

        public static implicit operator int(Color c) => c.ToArgb();

        public static Color Black => new Color(unchecked((int)0xFF000000));
        public static Color LightGray => new Color(unchecked((int)0xFFD3D3D3));
        public static Color Yellow => new Color(unchecked((int)0xFFFFFF00));
        public static Color Red => new Color(unchecked((int)0xFFFF0000));
        public static Color LightBlue => new Color(unchecked((int)0xFFADD8E6));
        public static Color LightCoral => new Color(unchecked((int)0xFFF08080));
        public static Color Transparent => new Color(0x00FFFFFF);

        public override string ToString() => $"#{ToArgb():X8}";
    }

    public partial class PathEffect : Java.Lang.Object { }

    public partial class DashPathEffect : PathEffect
    {
        public DashPathEffect(float[] intervals, float phase) { }
    }

    public partial class Paint : Java.Lang.Object
    {
        public Color Color { get; set; } = Color.Black;
        public float StrokeWidth { get; set; }

        /// <summary>
        /// The effect is returned but not kept, whereas Android's Paint stores it for drawing.
        /// </summary>
        public PathEffect SetPathEffect(PathEffect effect) => effect;
    }

    public enum TypefaceStyle { Bold = 1 }

    public partial class Typeface : Java.Lang.Object { }

    public enum Format { Rgb565 = 4 }

    public partial class Bitmap : Java.Lang.Object
    {
        readonly byte[] _data;

        internal Bitmap(byte[] data) { _data = data; }

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            // Format and quality are ignored, and the bytes DecodeStream read are written back
            // unchanged, whereas Android encodes the pixels in the given format.
            stream.Write(_data, 0, _data.Length);
            return true;
        }

        public enum CompressFormat { Png = 1 }
    }

    public static partial class BitmapFactory
    {
        public static Bitmap DecodeStream(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            return new Bitmap(ms.ToArray());
        }
    }
}
