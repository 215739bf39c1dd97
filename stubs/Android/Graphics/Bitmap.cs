// Stand-in for Android.Graphics.Bitmap (Mono.Android): pixels held in a SkiaSharp SKBitmap.
using System.IO;
using SkiaSharp;

namespace Android.Graphics
{
    /// <summary>
    /// An image in memory. Scaling, the matrix transform and PNG/JPEG encoding are done by SkiaSharp.
    /// </summary>
    public sealed class Bitmap : Java.Lang.Object
    {
        /// <summary>Encodings that Compress writes.</summary>
        public enum CompressFormat
        {
            Jpeg,
            Png
        }

        /// <summary>Pixel formats for a new bitmap.</summary>
        public enum Config
        {
            Argb8888
        }

        internal Bitmap(SKBitmap pixels)
        {
            Pixels = pixels;
        }

        /// <summary>The SkiaSharp pixels underneath.</summary>
        internal SKBitmap Pixels { get; }

        public int Width => Pixels.Width;

        public int Height => Pixels.Height;

        /// <summary>A new transparent bitmap of the given size.</summary>
        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            return new Bitmap(new SKBitmap(width, height, SKColorType.Rgba8888, SKAlphaType.Premul));
        }

        /// <summary>
        /// The (x, y, width, height) part of source, transformed by m; the result is as large as the
        /// transformed rectangle. filter smooths the pixels when the matrix scales or rotates.
        /// </summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            SKMatrix matrix = m?.Value ?? SKMatrix.Identity;
            SKRect bounds = matrix.MapRect(new SKRect(0, 0, width, height));
            var result = new SKBitmap(System.Math.Max(1, (int)System.Math.Round(bounds.Width)), System.Math.Max(1, (int)System.Math.Round(bounds.Height)),
                source.Pixels.ColorType, source.Pixels.AlphaType);
            using (var canvas = new SKCanvas(result))
            using (var paint = new SKPaint { FilterQuality = filter ? SKFilterQuality.Medium : SKFilterQuality.None, IsAntialias = filter })
            {
                canvas.Clear(SKColors.Transparent);
                canvas.Translate(-bounds.Left, -bounds.Top);
                canvas.Concat(ref matrix);
                canvas.DrawBitmap(source.Pixels, new SKRect(x, y, x + width, y + height), new SKRect(0, 0, width, height), paint);
            }
            return new Bitmap(result);
        }

        /// <summary>The source stretched to exactly dstWidth by dstHeight.</summary>
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            var info = new SKImageInfo(dstWidth, dstHeight, src.Pixels.ColorType, src.Pixels.AlphaType);
            return new Bitmap(src.Pixels.Resize(info, filter ? SKFilterQuality.Medium : SKFilterQuality.None));
        }

        /// <summary>Writes the image to stream as PNG (quality ignored) or JPEG.</summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            using (var image = SKImage.FromBitmap(Pixels))
            using (var data = image.Encode(format == CompressFormat.Png ? SKEncodedImageFormat.Png : SKEncodedImageFormat.Jpeg, quality))
            {
                if (data == null)
                {
                    return false;
                }
                data.SaveTo(stream);
                return true;
            }
        }
    }
}
