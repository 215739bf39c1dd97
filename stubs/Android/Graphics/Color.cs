// Stand-in for Android.Graphics.Color (Mono.Android): a 32-bit ARGB colour value.
using System.Globalization;

namespace Android.Graphics
{
    /// <summary>
    /// An ARGB colour, as views, paints and drawables take it.
    /// </summary>
    public struct Color
    {
        private readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public static Color Black => new Color(unchecked((int)0xFF000000));

        public static Color Gray => new Color(unchecked((int)0xFF888888));

        public static Color Green => new Color(unchecked((int)0xFF00FF00));

        public static Color Transparent => new Color(0);

        public static Color White => new Color(unchecked((int)0xFFFFFFFF));

        public int ToArgb()
        {
            return argb;
        }

        public override string ToString()
        {
            return "#" + ((uint)argb).ToString("X8", CultureInfo.InvariantCulture);
        }
    }
}
