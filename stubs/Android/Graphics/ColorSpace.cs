// Stand-in for Android.Graphics.ColorSpace (Mono.Android): CaptureVInFragment imports it statically and uses nothing from it.
namespace Android.Graphics
{
    /// <summary>A colour space; nothing of it is used.</summary>
    public abstract class ColorSpace : Java.Lang.Object
    {
    }
}
