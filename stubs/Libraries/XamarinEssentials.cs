// Stand-in for Xamarin.Essentials.VersionTracking: the app's build number from its AndroidManifest.xml.
using System.IO;
using System.Xml.Linq;
using Android.Host;

namespace Xamarin.Essentials
{
    /// <summary>Versions of the app.</summary>
    public static class VersionTracking
    {
        /// <summary>android:versionCode of the app's manifest; "" when the manifest has none.</summary>
        public static string CurrentBuild
        {
            get
            {
                using (Stream stream = Driver.App.GetManifestResourceStream("AndroidManifest.xml"))
                {
                    XNamespace android = "http://schemas.android.com/apk/res/android";
                    return stream == null ? "" : (string)XDocument.Load(stream).Root.Attribute(android + "versionCode") ?? "";
                }
            }
        }
    }
}
