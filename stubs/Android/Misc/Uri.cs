// Stand-in for Android.Net.Uri (Mono.Android): file:// and FileProvider content:// addresses.
namespace Android.Net
{
    /// <summary>
    /// An address of a file. LocalPath is the file on disk that it stands for, for the host's
    /// camera to write to.
    /// </summary>
    public class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        private readonly string text;

        internal Uri(string text, string localPath)
        {
            this.text = text;
            LocalPath = localPath;
        }

        internal string LocalPath { get; }

        public static Uri FromFile(Java.IO.File file)
        {
            string path = System.IO.Path.GetFullPath(file.Path);
            return new Uri("file://" + path, path);
        }

        public override string ToString()
        {
            return text;
        }
    }
}
