// Stand-in for Android.Support.V4.Content.FileProvider (Xamarin.Android.Support.Core.Utils): content:// addresses for the app's files.
using System;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Host;

namespace Android.Support.V4.Content
{
    /// <summary>Gives other apps (the camera) an address for one of the app's files.</summary>
    public static class FileProvider
    {
        /// <summary>
        /// content://AUTHORITY/root/PATH for the file. The authority must be one declared by a
        /// provider in the app's AndroidManifest.xml, otherwise this throws.
        /// </summary>
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            XNamespace android = "http://schemas.android.com/apk/res/android";
            using (var stream = Driver.App.GetManifestResourceStream("AndroidManifest.xml"))
            {
                bool declared = stream != null && XDocument.Load(stream).Descendants("provider")
                    .Any(p => ((string)p.Attribute(android + "authorities") ?? "").Split(';').Contains(authority));
                if (!declared)
                {
                    throw new ArgumentException("Couldn't find meta-data for provider with authority " + authority);
                }
            }
            string path = System.IO.Path.GetFullPath(file.Path);
            return new Android.Net.Uri("content://" + authority + "/root" + path, path);
        }
    }
}
