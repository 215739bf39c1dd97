/*
 * Holds one file, one directory and one bitmap in static fields of its own, separate from App.
 */
using Android.Graphics;
using Java.IO;

namespace NavigationDrawer
{
    public static class App2
    {
        public static File _file;
        public static File _dir;
        public static Bitmap bitmap;
    }
}
