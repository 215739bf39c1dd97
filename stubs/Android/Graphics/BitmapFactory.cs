// Stand-in for Android.Graphics.BitmapFactory (Mono.Android): decodes PNG/JPEG with SkiaSharp.
using System;
using System.IO;
using Android.Content.Res;
using Android.Host;
using SkiaSharp;

namespace Android.Graphics
{
    /// <summary>
    /// Makes Bitmaps from encoded images: bytes, streams, files and the app's drawables.
    /// Each Decode returns null when the data is not an image.
    /// </summary>
    public static class BitmapFactory
    {
        /// <summary>Decoding options: bounds only, and subsampling.</summary>
        public class Options : Java.Lang.Object
        {
            /// <summary>When true, only OutWidth/OutHeight are filled and no bitmap is returned.</summary>
            public bool InJustDecodeBounds { get; set; }

            /// <summary>Keeps one pixel in n each way; rounded down to a power of 2.</summary>
            public int InSampleSize { get; set; }

            /// <summary>Width of the image (or of the result when decoding); -1 on error.</summary>
            public int OutWidth { get; set; }

            public int OutHeight { get; set; }
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            if (data == null)
            {
                return null;
            }
            return Decode(new MemoryStream(data, offset, length, false), null);
        }

        public static Bitmap DecodeStream(Stream stream)
        {
            return stream == null ? null : Decode(stream, null);
        }

        /// <summary>Decodes the file at pathName; null when it is missing or not an image.</summary>
        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            if (!File.Exists(pathName))
            {
                if (opts != null)
                {
                    opts.OutWidth = opts.OutHeight = -1;
                }
                return null;
            }
            using (var stream = File.OpenRead(pathName))
            {
                return Decode(stream, opts);
            }
        }

        /// <summary>
        /// The app's drawable file (res/drawable/NAME.png). Framework drawables have no file here
        /// and come back as a small blank image.
        /// </summary>
        public static Bitmap DecodeResource(Resources res, int id)
        {
            using (var stream = Res.Open(id))
            {
                return stream == null ? Bitmap.CreateBitmap(48, 48, Bitmap.Config.Argb8888) : Decode(stream, null);
            }
        }

        private static Bitmap Decode(Stream stream, Options opts)
        {
            using (var data = SKData.Create(stream))
            using (var codec = data == null ? null : SKCodec.Create(data))
            {
                if (codec == null)
                {
                    if (opts != null)
                    {
                        opts.OutWidth = opts.OutHeight = -1;
                    }
                    return null;
                }
                if (opts != null && opts.InJustDecodeBounds)
                {
                    opts.OutWidth = codec.Info.Width;
                    opts.OutHeight = codec.Info.Height;
                    return null;
                }
                var pixels = SKBitmap.Decode(codec);
                int sample = 1;
                while (opts != null && sample * 2 <= opts.InSampleSize)
                {
                    sample *= 2;
                }
                if (sample > 1)
                {
                    var info = new SKImageInfo(Math.Max(1, pixels.Width / sample), Math.Max(1, pixels.Height / sample), pixels.ColorType, pixels.AlphaType);
                    var smaller = pixels.Resize(info, SKFilterQuality.Medium);
                    pixels.Dispose();
                    pixels = smaller;
                }
                if (opts != null)
                {
                    opts.OutWidth = pixels.Width;
                    opts.OutHeight = pixels.Height;
                }
                return new Bitmap(pixels);
            }
        }
    }
}
