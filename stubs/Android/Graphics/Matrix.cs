// Stand-in for Android.Graphics.Matrix (Mono.Android): a SkiaSharp SKMatrix.
using SkiaSharp;

namespace Android.Graphics
{
    /// <summary>
    /// A 3x3 transform; Post* calls apply the new transform after the ones already held.
    /// </summary>
    public sealed class Matrix : Java.Lang.Object
    {
        internal SKMatrix Value { get; private set; } = SKMatrix.Identity;

        /// <summary>Rotates by degrees (clockwise on screen) around the origin.</summary>
        public bool PostRotate(float degrees)
        {
            Value = Value.PostConcat(SKMatrix.CreateRotationDegrees(degrees));
            return true;
        }

        public bool PostScale(float sx, float sy)
        {
            Value = Value.PostConcat(SKMatrix.CreateScale(sx, sy));
            return true;
        }
    }
}
