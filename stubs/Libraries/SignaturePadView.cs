// Stand-in for Xamarin.Controls.SignaturePadView (Xamarin.Controls.SignaturePad): a pad that keeps strokes and draws them into a Bitmap.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Xamarin.Controls
{
    /// <summary>
    /// A signature pad. The device's `sign` command adds strokes through AddStroke; GetImage draws
    /// them in StrokeColor over the background colour.
    /// </summary>
    public class SignaturePadView : View
    {
        private const int PadWidth = 600;
        private const int PadHeight = 200;
        private const float StrokeWidth = 2f;
        private readonly List<float[]> strokes = new List<float[]>();

        public SignaturePadView(Context context, IAttributeSet attrs) : base(context)
        {
        }

        public Color StrokeColor { get; set; } = Color.Black;

        /// <summary>Text shown under the signature line.</summary>
        public string CaptionText { get; set; }

        /// <summary>Text of the pad's clear link.</summary>
        public string ClearLabelText { get; set; }

        public bool IsBlank => strokes.Count == 0;

        /// <summary>Adds one stroke: the points x0, y0, x1, y1... in pad pixels, joined by lines.</summary>
        public void AddStroke(float[] xyPairs)
        {
            if (xyPairs == null || xyPairs.Length < 2 || xyPairs.Length % 2 != 0)
            {
                throw new ArgumentException("Se esperan pares x, y", nameof(xyPairs));
            }
            strokes.Add(xyPairs);
        }

        /// <summary>
        /// The signature as a bitmap: the whole pad, or (shouldCrop) only the part the strokes cover.
        /// A blank pad gives the whole empty pad.
        /// </summary>
        public Bitmap GetImage(bool shouldCrop = true, bool keepAspectRatio = true)
        {
            float pad = StrokeWidth;
            var xs = strokes.SelectMany(s => s.Where((v, i) => i % 2 == 0)).ToList();
            var ys = strokes.SelectMany(s => s.Where((v, i) => i % 2 == 1)).ToList();
            float left = 0, top = 0, right = PadWidth, bottom = PadHeight;
            if (xs.Count > 0)
            {
                right = Math.Max(right, xs.Max() + pad);
                bottom = Math.Max(bottom, ys.Max() + pad);
                if (shouldCrop)
                {
                    left = Math.Max(0, xs.Min() - pad);
                    top = Math.Max(0, ys.Min() - pad);
                    right = xs.Max() + pad;
                    bottom = ys.Max() + pad;
                }
            }
            Bitmap image = Bitmap.CreateBitmap((int)Math.Ceiling(right - left), (int)Math.Ceiling(bottom - top), Bitmap.Config.Argb8888);
            var canvas = new Canvas(image);
            canvas.DrawColor(Background is ColorDrawable background ? background.Color : Color.Transparent);
            var paint = new Paint { Color = StrokeColor, StrokeWidth = StrokeWidth, AntiAlias = true, StrokeCap = Paint.Cap.Round };
            foreach (float[] s in strokes)
            {
                for (int i = 0; i < s.Length; i += 2)
                {
                    int from = Math.Max(0, i - 2);
                    canvas.DrawLine(s[from] - left, s[from + 1] - top, s[i] - left, s[i + 1] - top, paint);
                }
            }
            return image;
        }
    }
}
