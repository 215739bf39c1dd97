// Stand-in for Android.Graphics.Pdf (Mono.Android): Tab_Host imports the namespace and uses nothing from it.
namespace Android.Graphics.Pdf
{
    /// <summary>A PDF document; nothing of it is used.</summary>
    public class PdfDocument : Java.Lang.Object
    {
    }
}
