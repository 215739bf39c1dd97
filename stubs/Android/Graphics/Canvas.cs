// Stand-in for Android.Graphics.Canvas (Mono.Android): draws into a Bitmap through SkiaSharp.
using SkiaSharp;

namespace Android.Graphics
{
    /// <summary>Draws onto a bitmap's pixels.</summary>
    public class Canvas : Java.Lang.Object
    {
        private readonly Bitmap bitmap;

        public Canvas(Bitmap bitmap)
        {
            this.bitmap = bitmap;
        }

        /// <summary>Fills the whole bitmap with color.</summary>
        public void DrawColor(Color color)
        {
            // Replaces every pixel with color, while Android blends it over the existing pixels
            // (source-over), so translucent colours give other results.
            bitmap.Pixels.Erase(new SKColor((uint)color.ToArgb()));
        }

        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint)
        {
            using (var canvas = new SKCanvas(bitmap.Pixels))
            using (var skPaint = new SKPaint
            {
                Color = new SKColor((uint)paint.Color.ToArgb()),
                StrokeWidth = paint.StrokeWidth,
                IsAntialias = paint.AntiAlias,
                IsStroke = true,
                StrokeCap = paint.StrokeCap == Paint.Cap.Round ? SKStrokeCap.Round : SKStrokeCap.Butt
            })
            {
                canvas.DrawLine(startX, startY, stopX, stopY, skPaint);
            }
        }
    }
}
