/*
 * Holds one file, one directory and one bitmap in static fields shared across the process.
 */
using Android.Graphics;
using Java.IO;

namespace NavigationDrawer
{
    public static class App
    {
        public static File _file;
        public static File _dir;
        public static Bitmap bitmap;
    }
}
