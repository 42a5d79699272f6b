// Stand-in for Android's API (Android.Graphics.Canvas): accepts the drawing calls and draws nothing.
namespace Android.Graphics
{
    public partial class Canvas : Java.Lang.Object
    {
        public void DrawCircle(float cx, float cy, float radius, Paint paint) { }

        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint) { }

        public void DrawText(string text, float x, float y, Paint paint) { }
    }
}
