// Stand-in for Android.OS.Environment and Android.OS.Build (Mono.Android): shared storage and the system version.
namespace Android.OS
{
    /// <summary>Shared storage folders; here they sit under the app's data folder ($HOME).</summary>
    public static class Environment
    {
        public const string DirectoryPictures = "Pictures";

        /// <summary>The shared folder of the given type (not created here).</summary>
        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            string root = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            return new Java.IO.File(System.IO.Path.Combine(root, "storage", type));
        }
    }

    /// <summary>The device's build.</summary>
    public static class Build
    {
        /// <summary>The system version: Android 9 (API 28).</summary>
        public static class VERSION
        {
            public const string Sdk = "28";
        }
    }
}
