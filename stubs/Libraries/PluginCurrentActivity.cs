// Stand-in for Plugin.CurrentActivity: keeps the activity the app hands it.
using Android.App;
using Android.OS;

namespace Plugin.CurrentActivity
{
    /// <summary>Entry point of the plug-in.</summary>
    public static class CrossCurrentActivity
    {
        public static CurrentActivityImplementation Current { get; } = new CurrentActivityImplementation();
    }

    /// <summary>Holds the app's current activity.</summary>
    public class CurrentActivityImplementation
    {
        public Activity Activity { get; private set; }

        public void Init(Activity activity, Bundle bundle)
        {
            Activity = activity;
        }
    }
}
