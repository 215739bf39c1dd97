// Stand-in for Plugin.Permissions: receives the activity's permission results; every permission is granted here.
using Android.Content.PM;

namespace Plugin.Permissions
{
    /// <summary>The plug-in's permission handling.</summary>
    public class PermissionsImplementation
    {
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

        /// <summary>Nothing waits on a request here, so the results are not kept.</summary>
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }
}
