// Stand-in for Android.Graphics.Drawables (Mono.Android): Drawable, BitmapDrawable, ColorDrawable.
using Android.Content.Res;

namespace Android.Graphics.Drawables
{
    /// <summary>Something that can be drawn: an image or a colour.</summary>
    public abstract class Drawable : Java.Lang.Object
    {
    }

    /// <summary>A drawable that shows a bitmap.</summary>
    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Resources res, Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; }
    }

    /// <summary>A drawable filled with one colour.</summary>
    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }
}
