// Stand-in for Android.Graphics.Paint (Mono.Android): how Canvas draws a line.
namespace Android.Graphics
{
    /// <summary>Colour, width and ends of the lines a Canvas draws.</summary>
    public class Paint : Java.Lang.Object
    {
        /// <summary>How a line ends.</summary>
        public enum Cap
        {
            Butt,
            Round
        }

        public Color Color { get; set; } = Color.Black;

        public float StrokeWidth { get; set; }

        public bool AntiAlias { get; set; }

        public Cap StrokeCap { get; set; }
    }
}
