// Stand-in for Plugin.CurrentActivity: the Init the app calls; nothing reads the activity back.
using Android.App;
using Android.OS;

namespace Plugin.CurrentActivity
{
    /// <summary>Entry point of the plug-in.</summary>
    public static class CrossCurrentActivity
    {
        public static CurrentActivityImplementation Current { get; } = new CurrentActivityImplementation();
    }

    /// <summary>Takes the app's current activity.</summary>
    public class CurrentActivityImplementation
    {
        public void Init(Activity activity, Bundle bundle)
        {
        }
    }
}
