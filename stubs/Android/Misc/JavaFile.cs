// Stand-in for Java.IO.File (Mono.Android): a path on the local disk.
namespace Java.IO
{
    /// <summary>A file or folder path; the disk is the real one.</summary>
    public class File : Java.Lang.Object
    {
        public File(string pathname)
        {
            Path = pathname;
        }

        public File(File parent, string child)
        {
            Path = System.IO.Path.Combine(parent.Path, child);
        }

        public string Path { get; }

        public bool Exists()
        {
            return System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);
        }

        /// <summary>Creates the folder and its missing parents; false when it already existed.</summary>
        public bool Mkdirs()
        {
            if (Exists())
            {
                return false;
            }
            System.IO.Directory.CreateDirectory(Path);
            return true;
        }
    }
}
